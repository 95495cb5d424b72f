/*
 * Pairs a Kod string with an Aciklama string; the constructor sets both to empty, so neither
 * starts as null.
 */
using SOLRETOR.VELNONIX.ApplicationCore.DTO;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class KodSecenegi
    {
        public string Kod { get; set; }
        public string Aciklama { get; set; }

        public KodSecenegi()
        {
            Kod = string.Empty;
            Aciklama = string.Empty;
        }
    }
}
