using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// Üretim hareketlerinde planlanan seri/lot verilerini tutar.
    /// İşlenen seri/lot verileri ayrı tabloda tutulmaktadır.
    /// </summary>
    [Table("SeriLotPlanlanan")]
    public class SeriLotPlanlanan : ISeriLotSatiri
    {
        /// <summary>
        /// Id.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Seri lot kaydi hangi tipteki hareketlere atanmis.
        /// </summary>
        public UretimSeriLotKayitTuru KayitTuru { get; set; }
        /// <summary>
        /// Uretim tablosu kaydini isaret eder.
        /// </summary>
        public int UretimId { get; set; }
        /// <summary>
        /// UretimMamul tablosu kaydini isaret eder.
        /// </summary>
        public int? UretimMamulId { get; set; }
        /// <summary>
        /// UretimSarf tablosu kaydini isaret eder.
        /// </summary>
        public int? UretimSarfId { get; set; }
        /// <summary>
        /// Seri/lot hangi urun (mamul/yari/sarf) e ait.
        /// </summary>
        public int MalzemeId { get; set; }
        /// <summary>
        /// Seri/lot turu (none/seri/lot)
        /// </summary>
        public SeriNoLotTuru SeriLotTuru { get; set; }
        /// <summary>
        /// Seri/lot kaydi LOT.MAIN isaretler.
        /// </summary>
        public int SeriLotId { get; set; }
        /// <summary>
        /// Seri/lot kodu.
        /// </summary>
        [MaxLength(101)]
        public string SeriLotKodu { get; set; }
        /// <summary>
        /// Seri/lot aciklamasi.
        /// </summary>
        [MaxLength(202)]
        public string SeriLotAciklamasi { get; set; }
        /// <summary>
        /// Seri/lot hangi birim id de tutuluyor.
        /// </summary>
        public int BirimId { get; set; }
        /// <summary>
        /// Seri/lot son kullanma tarihi
        /// </summary>
        public DateTime SonKullanmaTarihi { get; set; }
        /// <summary>
        /// The length limits on GrupLotNumarasi (101) and SatirAciklamasi (31) apply to the copied
        /// values in GerceklesenKopyaOlustur as well.
        /// </summary>
        [MaxLength(101)]
        public string GrupLotNumarasi { get; set; }
        [MaxLength(31)]
        public string SatirAciklamasi { get; set; }
        /// <summary>
        /// AmbarNo is a short; any warehouse number copied into it must fit in 16 bits.
        /// </summary>
        public short AmbarNo { get; set; }
        /// <summary>
        /// Kaynak Seri/lot hareketi (stok fisinde sarf/mamul verisine baglantili seri/lot verisi)
        /// </summary>
        public int KaynakSeriLotHareketiId { get; set; }
        /// <summary>
        /// Kaynak stok fisi satiri
        /// </summary>
        public int KaynakStokFisSatiriId { get; set; }
        /// <summary>
        /// Girilecek miktar hucresi
        /// </summary>
        public double Miktar { get; set; }
        /// <summary>
        /// Olmasi gereken miktar hucresi (UretimMamul/Sarf miktari ya da onlara bagli Serilot kaydinin miktari)
        /// </summary>
        public double KalanMiktar { get; set; }

        /// <summary>
        /// not mapped
        /// </summary>
        public Uretim Uretim { get; set; }
        /// <summary>
        /// not mapped
        /// </summary>
        public UretimMamul UretimMamul { get; set; }
        /// <summary>
        /// not mapped
        /// </summary>
        public UretimSarf UretimSarf { get; set; }


        /// <summary>
        /// Strings start empty rather than null so the MaxLength columns never receive null from a
        /// new instance.
        /// </summary>
        public SeriLotPlanlanan()
        {
            SeriLotKodu = string.Empty;
            SeriLotAciklamasi = string.Empty;
            GrupLotNumarasi = string.Empty;
            SatirAciklamasi = string.Empty;
        }

        /// <summary>
        /// Seri/lot satiri islendi mi.
        /// </summary>
        /// <returns></returns>
        public bool IslendiMi()
        {
            // A planned row is never reported as processed; processed rows are separate
            // UretimSeriLot records.
            return false;
        }

        /// <summary>
        /// Seri/lot satiri planlanan mi.
        /// </summary>
        /// <returns></returns>
        public bool PlanlananMi()
        {
            // Always true for this type, so callers holding an ISeriLotSatiri can tell planned
            // rows apart.
            return true;
        }

        /// <summary>
        /// Hareket id sini ver.
        /// </summary>
        /// <returns></returns>
        public int? UretimHareketIdAl()
        {
            // Every KayitTuru other than Mamul is treated as consumption, so the sarf id is
            // returned even for kinds added later.
            if (KayitTuru != UretimSeriLotKayitTuru.Mamul)
                return UretimSarfId;

            return UretimMamulId;
        }

        /// <summary>
        /// İşlenen hareketi olabilecek şekilde kopyasını oluşturuyor.
        /// </summary>
        /// <returns></returns>
        public UretimSeriLot GerceklesenKopyaOlustur()
        {
            // The copy never sets UretimFisId or UretimFisSatiriId, and PlanlananId holds this
            // row's Id only when it is positive, so an unsaved planned row (Id 0) links to
            // nothing.
            var yeni = new UretimSeriLot
            {
                UretimId = this.UretimId,
                KayitTuru = this.KayitTuru,
                HareketId = UretimHareketIdAl()+"",
                UretimMamulId = this.UretimMamulId,
                UretimSarfId = this.UretimSarfId,
                UretimFisId = null,
                UretimFisSatiriId = null,
                MalzemeId = this.MalzemeId,
                SeriLotTuru = this.SeriLotTuru,
                SeriLotId = this.SeriLotId,
                SeriLotKodu = this.SeriLotKodu,
                SeriLotAciklamasi = this.SeriLotAciklamasi,
                BirimId = this.BirimId,
                SonKullanmaTarihi = this.SonKullanmaTarihi,
                GrupLotNumarasi = this.GrupLotNumarasi,
                SatirAciklamasi = this.SatirAciklamasi,
                AmbarNo = this.AmbarNo,
                KaynakSeriLotHareketiId = this.KaynakSeriLotHareketiId,
                KaynakStokFisSatiriId = this.KaynakStokFisSatiriId,
                Miktar = this.Miktar,
                SNMIKTAR = this.Miktar,
                PlanlananId = this.Id <= 0 ? null : (int?)this.Id
            };
            return yeni;
        }
    }
}
