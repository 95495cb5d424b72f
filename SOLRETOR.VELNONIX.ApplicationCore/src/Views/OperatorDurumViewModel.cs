/*
 * Data holder for an int and three strings; the constructor sets all three strings to empty, so
 * only a later assignment can make them null.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class OperatorDurumViewModel
    {
        public OperatorDurumViewModel()
        {
            OperatorAdi = string.Empty;
            Durum = string.Empty;
            KartKodu = string.Empty;
        }

        public int No { get; set; }

        public string OperatorAdi { get; set; }

        public string Durum { get; set; }

        public string KartKodu { get; set; }
    }
}
