/*
 * Exception that carries an item id next to its message, so code that catches it can tell which
 * item the message refers to.
 */
using System;

namespace SOLRETOR.SELNOTIA.ApplicationCore
{
    /// <summary>
    /// Because it derives from InvalidOperationException, catch blocks for that base type also
    /// catch it.
    /// </summary>
    public class SevkiyatBilesenKontrolGerekliException : InvalidOperationException
    {
        public int ItemId { get; set; }

        /// <summary>
        /// Message comes from the base exception.
        /// </summary>
        public (int ItemId, string Message) Info => (ItemId, Message);

        public SevkiyatBilesenKontrolGerekliException(string message, int itemId) : base(message)
        {
            ItemId = itemId;
        }

        public SevkiyatBilesenKontrolGerekliException(string message, int itemId, Exception innerException) : base(message, innerException)
        {
            ItemId = itemId;
        }
    }
}
