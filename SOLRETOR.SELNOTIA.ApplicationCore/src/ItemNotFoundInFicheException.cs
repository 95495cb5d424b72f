/*
 * Exception carrying the id of an item that was not found in a fiche; Info returns that id
 * together with the exception message as a tuple.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore
{
    public class ItemNotFoundInFicheException : InvalidOperationException
    {
        public int ItemId { get; set; }
        public (int ItemId, string ErrrMsg) Info => (ItemId, Message);

        public ItemNotFoundInFicheException(string message, int itemId) : base(message)
        {
            ItemId = itemId;
        }

        public ItemNotFoundInFicheException(string message, int itemId, Exception innerException) : base(message, innerException)
        {
            ItemId = itemId;
        }
    }
}
