/*
 * Exception type that carries only a message.
 */
using System;

namespace SOLRETOR.SELNOTIA.API.Utils
{
    public class RaporPdfUretimException : Exception
    {
            public RaporPdfUretimException(string message) : base(message)
            {
            }
    }
}
