/*
 * Invalid-operation exception tied to the id of an item; both constructors store that id after
 * passing the message to the base class.
 */
using System;

namespace SOLRETOR.SELNOTIA.ApplicationCore.SOLRETOR.SELNOTIA.ApplicationCore
{
    public class SevkiyatBilesenKontrolGerekliException : InvalidOperationException
    {
        public int ItemId { get; set; }

        /// <summary>
        /// Returns the id and message together as a named tuple, read fresh each time.
        /// </summary>
        public (int Id, string Message) Info => (ItemId, Message);

        public SevkiyatBilesenKontrolGerekliException(string message, int itemId) : base(message)
        {
            this.ItemId = itemId;
        }

        public SevkiyatBilesenKontrolGerekliException(string message, int itemId, Exception? innerException) : base(message, innerException)
        {
            this.ItemId = itemId;
        }
    }
}
