/*
 * Holds a consumption line's current, added and resulting quantities; nothing here computes
 * OlusacakMiktar from the other two.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public class IsEmriRevizeMiktariSarfaAktar
    {
        public int SarfId { get; set; }
        public string SarfKodu { get; set; }
        public string SarfAciklamasi { get; set; }
        public double Miktar { get; set; }
        public double EklenecekMiktar { get; set; }
        public double OlusacakMiktar { get; set; }
    }
}
