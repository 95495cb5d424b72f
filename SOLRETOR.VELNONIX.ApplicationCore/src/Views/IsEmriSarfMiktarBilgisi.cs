/*
 * Holds quantities for one UretimSarfId within an IsEmriId, typed by the ParcaliUretimTur enum
 * from the Models namespace; only the three strings are initialised, as empty.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class IsEmriSarfMiktarBilgisi
    {
        public int IsEmriId { get; set; }
        public int UretimSarfId { get; set; }
        /// <summary>
        /// An enum property reads as the underlying value 0 until it is assigned.
        /// </summary>
        public ParcaliUretimTur Tur { get; set; }
        public int SarfId { get; set; }
        public string SarfKodu { get; set; }
        public string SarfAciklamasi { get; set; }
        public int BirimSetiId { get; set; }
        public int BirimId { get; set; }
        public string Birim { get; set; }
        public double SarfMiktari { get; set; }
        public double TamamlananMiktar { get; set; }

        public IsEmriSarfMiktarBilgisi()
        {
            SarfKodu = string.Empty;
            SarfAciklamasi = string.Empty;
            Birim = string.Empty;
        }
    }
}
