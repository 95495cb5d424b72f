/*
 * Header values for one view: an UretimBaglami flag, UretimNo and BelgeNo, mamul texts, Operasyon,
 * Istasyon and Makineler texts, PlanlananMiktar, UretilenMiktar and KalanMiktar with a Birim,
 * machine or equipment texts, and a FisNo.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class KaliteKontrolMerkeziBaslik
    {
        public bool UretimBaglami { get; set; }
        public int UretimId { get; set; }
        public string UretimNo { get; set; }
        public string BelgeNo { get; set; }
        public string MamulKodu { get; set; }
        public string MamulAciklamasi { get; set; }
        public string Operasyon { get; set; }
        /// <summary>
        /// OperasyonSirasi and Makineler are strings here, whereas IstasyonIsEmriViewModel holds
        /// OperasyonSirasi as an int and Makineler as a list, so copying between them needs a
        /// conversion.
        /// </summary>
        public string OperasyonSirasi { get; set; }
        public string Istasyon { get; set; }
        public string Makineler { get; set; }
        public double PlanlananMiktar { get; set; }
        public double UretilenMiktar { get; set; }
        /// <summary>
        /// KalanMiktar is stored apart from PlanlananMiktar and UretilenMiktar; if a caller sets it
        /// as their difference, 100 and 40 give 60, but this class does not compute it.
        /// </summary>
        public double KalanMiktar { get; set; }
        public string Birim { get; set; }
        public string MakineEkipmanTuru { get; set; }
        public string MakineEkipman { get; set; }
        public int FisNo { get; set; }

        public KaliteKontrolMerkeziBaslik()
        {
            UretimNo = string.Empty;
            BelgeNo = string.Empty;
            MamulKodu = string.Empty;
            MamulAciklamasi = string.Empty;
            Operasyon = string.Empty;
            OperasyonSirasi = string.Empty;
            Istasyon = string.Empty;
            Makineler = string.Empty;
            Birim = string.Empty;
            MakineEkipmanTuru = string.Empty;
            MakineEkipman = string.Empty;
        }
    }
}
