/*
 * Maps a SERILOTN row that ties a serial or lot number to a production record, on either its
 * UretimMamul or its UretimSarf line as KayitTuru selects. UretimHareketIdAl picks the matching id
 * for that kind. Helper methods test whether the row has been processed or belongs to a fis, and
 * PlanlananaCevir copies the identifying and quantity fields into a SeriLotPlanlanan.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("SERILOTN")]
    public class UretimSeriLot : ISeriLotSatiri
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("TIP")]
        public UretimSeriLotKayitTuru KayitTuru { get; set; }

        [Column("UREF")]
        public int UretimId { get; set; }

        /// <summary>
        /// Marked obsolete; read the line through UretimHareketIdAl, which uses UretimMamulId and
        /// UretimSarfId instead.
        /// </summary>
        [Column("UTREF")]
        [Obsolete("Bu alan yerine UretimMamulId veya UretimSarfId alanı kullanılacak")]
        [MaxLength(20)]
        public string HareketId { get; set; }

        /// <summary>
        /// No Column attribute, so these map by property name; UretimHareketIdAl reads only the one
        /// matching KayitTuru.
        /// </summary>
        public int? UretimMamulId { get; set; }
        public int? UretimSarfId { get; set; }

        [Column("MREF")]
        public int MalzemeId { get; set; }

        [Column("SLTYPE")]
        public SeriNoLotTuru SeriLotTuru { get; set; }

        [Column("SLREF")]
        public int SeriLotId { get; set; }

        [Column("KOD")]
        [MaxLength(101)]
        public string SeriLotKodu { get; set; }

        [Column("ACK")]
        [MaxLength(202)]
        public string SeriLotAciklamasi { get; set; }

        [Column("BIRIMREF")]
        public int BirimId { get; set; }

        [Column("SKTARIH")]
        public DateTime SonKullanmaTarihi { get; set; }

        [Column("LOTNO")]
        [MaxLength(101)]
        public string GrupLotNumarasi { get; set; }

        [Column("NOTU")]
        [MaxLength(31)]
        public string SatirAciklamasi { get; set; }

        [Column("AMBAR")]
        public short AmbarNo { get; set; }

        [Column("TRANSREF")]
        public int KaynakSeriLotHareketiId { get; set; }

        [Column("STTRANSREF")]
        public int KaynakStokFisSatiriId { get; set; }

        /// <summary>
        /// No Column attribute, so mapped by property name; IslendiMi treats any positive value as
        /// processed.
        /// </summary>
        public int SeriLotHareketiId { get; set; }

        [Column("STLINEREF")]
        public int StokFisSatiriId { get; set; }

        [Column("MIKTAR")]
        public double Miktar { get; set; }

        [Column("SNMIKTAR")]
        public double SNMIKTAR { get; set; }

        [Column("ANABIRIMREF")]
        public int ANABIRIMREF { get; set; }

        [Column("URETIMFISREF")]
        public int? UretimFisId { get; set; }

        [Column("URETIMFISSATIRREF")]
        public int? UretimFisSatiriId { get; set; }

        public int? PlanlananId { get; set; }

        [Column("DURUM")]
        public UretimSeriLotDurum Durum { get; set; }

        public Uretim Uretim { get; set; }
        public UretimMamul UretimMamul { get; set; }
        public UretimSarf UretimSarf { get; set; }
        public URETIMFIS UretimFis { get; set; }
        public UretimFisSatir UretimFisSatiri { get; set; }

        public UretimSeriLot()
        {
            SeriLotKodu = string.Empty;
            SeriLotAciklamasi = string.Empty;
            GrupLotNumarasi = string.Empty;
            SatirAciklamasi = string.Empty;
        }

        /// <summary>
        /// True once a positive SeriLotHareketiId is set; 0, the default, means not yet processed.
        /// </summary>
        public bool IslendiMi()
        {
            return SeriLotHareketiId > 0;
        }

        public bool PlanlananMi()
        {
            return false;
        }

        /// <summary>
        /// Mamul rows return UretimMamulId; every other KayitTuru returns UretimSarfId.
        /// </summary>
        public int? UretimHareketIdAl()
        {
            return KayitTuru != UretimSeriLotKayitTuru.Mamul ? UretimSarfId : UretimMamulId;
        }

        /// <summary>
        /// UretimFisId is nullable, and a null compares false with 0, so rows without a fis return
        /// false, as do 0 and negative ids.
        /// </summary>
        public bool SevkFisiSatiriMi()
        {
            return UretimFisId > 0;
        }

        /// <summary>
        /// Id takes PlanlananId, or 0 when that is null. Durum, SeriLotHareketiId, StokFisSatiriId,
        /// the fis ids, SNMIKTAR, ANABIRIMREF and the navigations are not copied.
        /// </summary>
        public SeriLotPlanlanan PlanlananaCevir()
        {
            var model = new SeriLotPlanlanan
            {
                Id = this.PlanlananId ?? 0,
                UretimId = this.UretimId,
                KayitTuru = this.KayitTuru,
                UretimMamulId = this.UretimMamulId,
                UretimSarfId = this.UretimSarfId,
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
                Miktar = this.Miktar
            };

            return model;
        }
    }
}
