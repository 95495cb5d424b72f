/*
 * Data row with ids, a number and product strings, two double quantities, an int reference and a
 * status held as text. The constructor empties all four strings, and the quantities start at 0.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class PaketlemeUretimEmirleriViewModel
    {
        public PaketlemeUretimEmirleriViewModel()
        {
            UretimNo = string.Empty;
            MamulKodu = string.Empty;
            MamulAciklama = string.Empty;
            UretimDurum = string.Empty;
        }

        public int UretimId { get; set; }
        public string UretimNo { get; set; }
        public int MamulId { get; set; }
        public string MamulKodu { get; set; }
        public string MamulAciklama { get; set; }
        public double MamulMiktar { get; set; }
        public double YariMamulMiktar { get; set; }
        public int ReceteReferansi { get; set; }
        /// <summary>
        /// A string rather than an enum, so any text a caller assigns is accepted unchecked.
        /// </summary>
        public string UretimDurum { get; set; }
    }
}
