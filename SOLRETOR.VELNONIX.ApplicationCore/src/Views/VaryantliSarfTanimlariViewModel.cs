/*
 * Holds one Sarf with its ERP id and SarfMiktar beside one Varyant's id, code and name; the three
 * strings start empty and the numbers start at zero.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class VaryantliSarfTanimlariViewModel
    {
        public int SarfERPId { get; set; }
        public string Sarf { get; set; }
        public double SarfMiktar { get; set; }
        public int VaryantId { get; set; }
        public string VaryantKod { get; set; }
        public string VaryantAd { get; set; }

        public VaryantliSarfTanimlariViewModel()
        {
            Sarf = string.Empty;
            VaryantKod = string.Empty;
            VaryantAd = string.Empty;
        }
    }
}
