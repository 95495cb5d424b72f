/*
 * Holds one Mamul row with its produced and recipe quantities, each beside a ratio, plus
 * MamulRandimanOran; the class stores these values and derives none of them.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class UretimRandimanViewModel
    {
        public int UretimId { get; set; }
        public int ReceteId { get; set; }
        public int UretimMamulId { get; set; }
        public int MamulErpId { get; set; }
        public string MamulKodu { get; set; }
        public string MamulAciklamasi { get; set; }
        public double MamulMiktar { get; set; }
        public double MamulMiktarOran { get; set; }
        public double ReceteMamulMiktar { get; set; }
        public double ReceteMamulMiktarOran { get; set; }
        public double MamulRandimanOran { get; set; }

        /// <summary>
        /// Only the two strings are set; every id and double starts at zero.
        /// </summary>
        public UretimRandimanViewModel()
        {
            MamulKodu = string.Empty;
            MamulAciklamasi = string.Empty;
        }
    }
}
