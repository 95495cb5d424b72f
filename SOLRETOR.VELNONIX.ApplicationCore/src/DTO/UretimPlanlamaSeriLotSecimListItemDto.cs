/*
 * Holds one row with planned, serial/lot and source ids, a SeriNoLotTuru, texts, a unit, Miktar
 * and several further quantity fields. The constructor sets the three strings to empty, and
 * nothing here computes one quantity from another.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class UretimPlanlamaSeriLotSecimListItemDto
    {
        public int PlanlananId { get; set; }
        public int SeriLotId { get; set; }
        public SeriNoLotTuru SeriLotTuru { get; set; }
        public string SeriLotKodu { get; set; }
        public string SeriLotAciklamasi { get; set; }
        public int BirimId { get; set; }
        public string Birim { get; set; }
        public double Miktar { get; set; }
        /// <summary>
        /// SonKullanmaTarihi is not nullable, so an unset value is DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime SonKullanmaTarihi { get; set; }
        public int KaynakSeriLotHareketiId { get; set; }
        public int KaynakStokFisSatiriId { get; set; }
        public double DigerUretimlerMiktar { get; set; }

        //üretim ekranında programın oluşturduğu property
        //düzenleme ekranında zorunlu
        public double ERPKalanMiktar { get; set; }
        /// <summary>
        /// KullanilanMiktar and KalanMiktar are plain settable values with no link to Miktar or
        /// ERPKalanMiktar in this class. Any relation between them comes from the code that fills
        /// the row.
        /// </summary>
        public double KullanilanMiktar { get; set; }
        public double KalanMiktar { get; set; }        

        public UretimPlanlamaSeriLotSecimListItemDto()
        {
            SeriLotKodu = String.Empty;
            SeriLotAciklamasi = String.Empty;
            Birim = String.Empty;
        }
    }
}
