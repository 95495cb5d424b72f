/*
 * Gathers, for one IsEmriId and UretimMamulId, the mamul codes, unit ids and a set of double
 * quantities; the constructor only fills the three strings with empty text.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class IsEmriMamulMiktarBilgisi
    {
        public int IsEmriId { get; set; }
        public int UretimMamulId { get; set; }
        public int MamulERPId { get; set; }
        public string MamulKodu { get; set; }
        public string MamulAciklamasi { get; set; }
        public int BirimSetiId { get; set; }
        public int BirimId { get; set; }
        public string Birim { get; set; }
        /// <summary>
        /// Each quantity is stored on its own. Nothing here derives TamamlanmasiGerekenMiktar or
        /// RevizeEdilmesiGerekenMiktar from the other quantities, so whether they agree depends on
        /// the code that fills this object.
        /// </summary>
        public double MamulMiktari { get; set; }
        public double TamamlananMiktar { get; set; }
        public double TamamlanmasiGerekenMiktar { get; set; }
        public double SevkEdilenMiktar { get; set; }
        public double RetEdilenMiktar { get; set; }
        public double RevizeEdilenMiktar { get; set; }
        public double RevizeEdilmesiGerekenMiktar { get; set; }

        public IsEmriMamulMiktarBilgisi()
        {
            MamulKodu = string.Empty;
            MamulAciklamasi = string.Empty;
            Birim = string.Empty;
        }
    }
}
