/*
 * Application exception that carries an optional integer ObjectId next to the message; the second
 * constructor also wraps an inner exception.
 */
using System;

namespace SOLRETOR.SELNOTIA.ApplicationCore
{
    public class SELNOTIAException : Exception
    {
        public int? ObjectId { get; }

        public SELNOTIAException(string message, int? objectId) : base(message)
        {
            ObjectId = objectId;
        }

        public SELNOTIAException(string message, int? objectId, Exception innerException) : base(message, innerException)
        {
            ObjectId = objectId;
        }
    }
}
