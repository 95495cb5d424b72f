/*
 * Holds a short No and an Aciklama string that starts empty rather than null.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class TesisSecenegi
    {
        public short No { get; set; }
        public string Aciklama { get; set; }

        public TesisSecenegi()
        {
            Aciklama = string.Empty;
        }
    }
}
