/*
 * Row with a type and slip number as strings, an int id, an optional date, document and account
 * strings, and a double net total. All six strings start empty; unlike
 * UretimKayitErpFisiViewModel, Tur is a plain string and Tarih is nullable.
 */
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class UretimKayitTedarikFisiViewModel
    {
        public UretimKayitTedarikFisiViewModel()
        {
            Tur = string.Empty;
            ErpFisNo = string.Empty;
            BelgeNo = string.Empty;
            CariKodu = string.Empty;
            CariUnvani = string.Empty;
            DokumanIzlemeNo = string.Empty;
        }
        public string Tur { get; set; }
        public int ErpFisId { get; set; }
        public string ErpFisNo { get; set; }
        public DateTime? Tarih { get; set; }
        public string BelgeNo { get; set; }
        public string CariKodu { get; set; }
        public string CariUnvani { get; set; }
        public double NetToplam { get; set; }
        public string DokumanIzlemeNo { get; set; }
    }
}
