/*
 * Flattens one Seri/Lot tracking row: the Uretim it belongs to with its status and dates, the
 * kayit kind, the Seri/Lot code with quantity and SonKullanmaTarihi, the Malzeme and unit, and a
 * PlanlananMi flag.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class UretimSeriLotTakipSatiri
    {
        public int UretimId { get; set; }
        public string UretimNo { get; set; }
        public string BelgeNo { get; set; }
        public UretimDurumu UretimDurumu { get; set; }
        public DateTime UretimKayitTarihi { get; set; }
        public DateTime UretimBitisTarihi { get; set; }
        public UretimSeriLotKayitTuru KayitTuru { get; set; }
        public SeriNoLotTuru SeriLotTuru { get; set; }
        public string SeriLotKodu { get; set; }
        public string SeriLotAciklamasi { get; set; }
        public double Miktar { get; set; }
        /// <summary>
        /// The three DateTime fields are non-nullable, so an unset date reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime SonKullanmaTarihi { get; set; }
        public string MalzemeKodu { get; set; }
        public string MalzemeAciklamasi { get; set; }
        public string Birim { get; set; }
        public bool PlanlananMi { get; set; }

        /// <summary>
        /// All seven strings start empty; enums start at their zero value.
        /// </summary>
        public UretimSeriLotTakipSatiri()
        {
            UretimNo = string.Empty;
            BelgeNo = string.Empty;
            SeriLotKodu = string.Empty;
            SeriLotAciklamasi = string.Empty;
            MalzemeKodu = string.Empty;
            MalzemeAciklamasi = string.Empty;
            Birim = string.Empty;
        }
    }
}
