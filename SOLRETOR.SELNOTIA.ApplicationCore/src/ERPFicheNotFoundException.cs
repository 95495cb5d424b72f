/*
 * Exception carrying the id of an ERP fiche that could not be found; Info pairs that id with the
 * message, and ErrorCode is one fixed constant shared by every instance.
 */
using SOLRETOR.Logo.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore
{
    public class ERPFicheNotFoundException : InvalidOperationException
    {
        public const int ErrorCode = 1001;
        public int FicheId { get; set; }

        public (int FicheId, string ErrrMsg) Info => (FicheId, Message);

        public ERPFicheNotFoundException(string message, int ficheId) : base(message)
        {
            FicheId = ficheId;
        }

        public ERPFicheNotFoundException(string message, int ficheId, Exception innerException) : base(message, innerException)
        {
            FicheId = ficheId;
        }
    }
}
