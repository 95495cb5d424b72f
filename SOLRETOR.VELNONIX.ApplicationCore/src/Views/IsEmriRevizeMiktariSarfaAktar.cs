/*
 * Holds one Sarf row with its current Miktar, an EklenecekMiktar and an OlusacakMiktar; the class
 * stores all three separately and computes none of them.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class IsEmriRevizeMiktariSarfaAktar
    {
        public int SarfId { get; set; }
        public string SarfKodu { get; set; }
        public string SarfAciklamasi { get; set; }
        public double Miktar { get; set; }
        public double EklenecekMiktar { get; set; }
        public double OlusacakMiktar { get; set; }

        public IsEmriRevizeMiktariSarfaAktar()
        {
            SarfKodu = string.Empty;
            SarfAciklamasi = string.Empty;
        }
    }
}
