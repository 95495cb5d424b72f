/*
 * Data holder for an id, a text, a TanimliPaketModul value and a double; the constructor starts
 * Aciklama as an empty string rather than null.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class OlcuViewModel
    {
        public OlcuViewModel()
        {
            Aciklama = string.Empty;
        }

        public int OlcuId { get; set; }
        public string Aciklama { get; set; }

        public TanimliPaketModul Modul { get; set; }

        public double Deger { get; set; }
    }
}
