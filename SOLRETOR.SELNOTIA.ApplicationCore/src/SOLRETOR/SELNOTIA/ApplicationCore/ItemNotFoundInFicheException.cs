/*
 * Invalid-operation exception that carries an item id with its message, optionally wrapping the
 * exception that caused it.
 */
using System;

namespace SOLRETOR.SELNOTIA.ApplicationCore.SOLRETOR.SELNOTIA.ApplicationCore
{
    public class ItemNotFoundInFicheException : InvalidOperationException
    {
        public int ItemId { get; set; }

        /// <summary>
        /// Computed on each read, so it reflects any later change to ItemId.
        /// </summary>
        public (int Id, string Message) Info => (ItemId, Message);

        public ItemNotFoundInFicheException(string message, int itemId) : base(message)
        {
            this.ItemId = itemId;
        }

        public ItemNotFoundInFicheException(string message, int itemId, Exception? innerException) : base(message, innerException)
        {
            this.ItemId = itemId;
        }
    }
}
