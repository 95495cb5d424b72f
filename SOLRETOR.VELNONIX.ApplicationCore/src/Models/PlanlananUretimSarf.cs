/*
 * Maps one row of table PL_URETIMDETAY to an object, binding each property to its column through
 * Column attributes and capping string lengths with MaxLength. Each row belongs to a
 * PlanlananUretim through PlanlananUretimId and the PlanlananUretim navigation property. Quantity,
 * cost, currency and markup values are only stored here. The class computes nothing, so it does
 * not enforce any relation between BirimMaliyet, Miktar and Maliyet, or between the currency
 * fields. The constructor sets all eleven string properties to empty.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("PL_URETIMDETAY")]
    public class PlanlananUretimSarf
    {
        [Column("ID")]
        public int Id { get; set; }
        [Column("PL_URETIM_REF")]
        public int PlanlananUretimId { get; set; }
        [Column("SIRANO")]
        public short SiraNo { get; set; }
        [Column("TUR")]
        public SarfTuru Tur { get; set; }

        [MaxLength(100)]
        [Column("KOD")]
        public string SarfKodu { get; set; }

        [MaxLength(2000)]
        [Column("ACK")]
        public string SarfAciklamasi { get; set; }
        [Column("MIKTAR")]
        public double? Miktar { get; set; }

        [MaxLength(40)]
        [Column("BIRIM")]
        public string Birim { get; set; }
        /// <summary>
        /// BirimMaliyet, Maliyet and their Doviz counterparts are separate stored values. This
        /// class neither multiplies nor converts between them, so changing one leaves the others
        /// unchanged.
        /// </summary>
        [Column("FIYAT")]
        public double? BirimMaliyet { get; set; }
        [Column("TUTAR")]
        public double? Maliyet { get; set; }
        [Column("FIRE")]
        public double? FireOrani { get; set; }
        [Column("FIREM")]
        public double? FireMiktari { get; set; }

        [MaxLength(200)]
        [Column("AMBAR")]
        public string Ambar { get; set; }
        [Column("REF")]
        public int SarfERPId { get; set; }
        /// <summary>
        /// Here UREF maps to BirimSetiId, whereas PlanlananUretimMamul maps UREF to UretimId. In
        /// this table UretimId lives in URREF, so the same column name does not mean the same thing
        /// in both classes.
        /// </summary>
        [Column("UREF")]
        public int? BirimSetiId { get; set; }
        [Column("BREF")]
        public int? BirimId { get; set; }
        [Column("URREF")]
        public int? UretimId { get; set; }
        /// <summary>
        /// MaliyetTuru and MarkUp are nullable enums, so they can be stored as no value. Tur and
        /// GirdiTur are non-nullable and default to the enum's zero member.
        /// </summary>
        [Column("FYT")]
        public SarfMaliyetTuru? MaliyetTuru { get; set; }
        [Column("DFIYAT")]
        public double? BirimMaliyetDoviz { get; set; }
        [Column("DTUR")]
        public short? DovizTuru { get; set; }
        [Column("DTUTAR")]
        public double? MaliyetDoviz { get; set; }
        /// <summary>
        /// DovizTarihi is nullable, so a new instance holds no date rather than DateTime.MinValue.
        /// </summary>
        [Column("DTARIH")]
        public DateTime? DovizTarihi { get; set; }
        [Column("DKUR")]
        public double? DovizKuru { get; set; }

        [MaxLength(2000)]
        [Column("EXACK")]
        public string EkAciklama { get; set; }
        [Column("MRKP")]
        public MarkupTuru? MarkUp { get; set; }
        [Column("MRKPORAN")]
        public double? MarkUpOrani { get; set; }
        [Column("CARPAN1")]
        public double Carpan1 { get; set; }
        [Column("CARPAN2")]
        public double Carpan2 { get; set; }
        [Column("IZLEME")]
        public MalzemeIzlemeTuru MalzemeIzlemeTuru { get; set; }

        [MaxLength(2000)]
        [Column("ACK2")]
        public string SarfAciklamasi2 { get; set; }

        [MaxLength(2000)]
        [Column("ACK3")]
        public string SarfAciklamasi3 { get; set; }
        [Column("PAKETMIKTARI")]
        public int? PaketMiktari { get; set; }
        [Column("MIKTARDEPOKONTROL")]
        public double? MiktarDepoKontrol { get; set; }
        [Column("MALZEME_TURU")]
        public MalzemeTuru? MalzemeTuru { get; set; }
        /// <summary>
        /// HareketOzelKodId is a nullable id kept alongside the two code strings below, and nothing
        /// here keeps them consistent.
        /// </summary>
        [Column("HAREKETOZELKODID")]
        public int? HareketOzelKodId { get; set; }

        [MaxLength(17)]
        [Column("LOGOHAREKETOZELKOD")]
        public string ERPHareketOzelKodu { get; set; }

        [MaxLength(41)]
        [Column("LOGOHAREKETOZELKOD2")]
        public string ERPHareketOzelKodu2 { get; set; }

        [MaxLength(25)]
        [Column("VARIANT_CODE")]
        public string VaryantKodu { get; set; }

        [MaxLength(51)]
        [Column("VARIANT_NAME")]
        public string VaryantAdi { get; set; }
        [Column("KONTROL")]
        public short Kontrol { get; set; }
        [Column("REZERVDURUM")]
        public short RezervDurum { get; set; }
        [Column("UINFO1")]
        public double? Uinfo1 { get; set; }
        [Column("UINFO2")]
        public double? Uinfo2 { get; set; }
        [Column("SBK")]
        public bool SevkiyatBilesenKontrol { get; set; }
        /// <summary>
        /// MasrafCarpani is non-nullable and starts at 0, not 1, on a new instance. Any
        /// multiplication by it therefore yields 0 until a value is assigned.
        /// </summary>
        [Column("MASRAF_CARPAN")]
        public double MasrafCarpani { get; set; }
        [Column("MasrafMerkeziId")]
        public int MasrafMerkeziId { get; set; }
        [Column("URUNGIRDITUR")]
        public GirdiTur GirdiTur { get; set; }
        /// <summary>
        /// En, Boy, Yukseklik and their three unit ids are non-nullable and start at 0.
        /// </summary>
        [Column("EN")]
        public double En { get; set; }
        [Column("BOY")]
        public double Boy { get; set; }
        [Column("YUKSEKLIK")]
        public double Yukseklik { get; set; }
        [Column("EN_BIRIMID")]
        public int EnBirimId { get; set; }
        [Column("BOY_BIRIMID")]
        public int BoyBirimId { get; set; }
        [Column("YUKSEKLIK_BIRIMID")]
        public int YukseklikBirimId { get; set; }

        /// <summary>
        /// The constructor does not set this, so it is null until it is loaded or assigned.
        /// </summary>
        public PlanlananUretim PlanlananUretim { get; set; }

        public PlanlananUretimSarf()
        {
            // Empty strings instead of null let callers use these properties right after
            // construction without null checks.
            SarfKodu = string.Empty;
            SarfAciklamasi = string.Empty;
            Birim = string.Empty;
            Ambar = string.Empty;
            EkAciklama = string.Empty;
            SarfAciklamasi2 = string.Empty;
            SarfAciklamasi3 = string.Empty;
            ERPHareketOzelKodu = string.Empty;
            ERPHareketOzelKodu2 = string.Empty;
            VaryantKodu = string.Empty;
            VaryantAdi = string.Empty;
        }
    }
}
