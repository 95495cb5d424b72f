/*
 * Maps one row of table PL_URETIMMAMUL to an object, binding each property to a column through its
 * Column attribute and capping string lengths with MaxLength. Each row points back to a
 * PlanlananUretim through PlanlananUretimId and the PlanlananUretim navigation property. Nullable
 * properties map columns that may hold no value. The non-nullable numeric, enum and bool
 * properties read as zero or false on a new instance until they are set. The constructor sets all
 * twelve string properties to empty, so none of them starts as null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("PL_URETIMMAMUL")]
    public class PlanlananUretimMamul
    {
        [Column("ID")]
        public int Id { get; set; }
        /// <summary>
        /// UretimId is nullable, so a row can be stored with no UREF value, while PlanlananUretimId
        /// below must always hold an int.
        /// </summary>
        [Column("UREF")]
        public int? UretimId { get; set; }
        /// <summary>
        /// The name is the navigation property's name plus Id, the pattern Entity Framework Core
        /// conventions use to link a foreign key to its navigation.
        /// </summary>
        [Column("PL_URETIM_REF")]
        public int PlanlananUretimId { get; set; }
        [Column("MREF")]
        public int MamulERPId { get; set; }

        [MaxLength(100)]
        [Column("MKOD")]
        public string MamulKodu { get; set; }

        [MaxLength(2000)]
        [Column("MACK")]
        public string MamulAciklamasi { get; set; }

        [MaxLength(30)]
        [Column("MBIRIM")]
        public string Birim { get; set; }

        [Column("MIKTAR")]
        public double? Miktar { get; set; }
        [Column("MBREF")]
        public int? BirimId { get; set; }
        [Column("MBRSET")]
        public int? BirimSetiId { get; set; }
        [Column("MFIYAT")]
        public double? Maliyet { get; set; }
        [Column("ORAN")]
        public double? MaliyetDagitimOrani { get; set; }

        [MaxLength(100)]
        [Column("ISTKOD")]
        public string Istasyon { get; set; }
        [Column("ISSIRA")]
        public int? IslemSira { get; set; }

        [MaxLength(200)]
        [Column("AMBAR")]
        public string Ambar { get; set; }
        [Column("TMIKTAR")]
        public double? TamamlananMiktar { get; set; }
        [Column("TORAN")]
        public double? TamamlananOran { get; set; }
        [Column("DRM")]
        public short? Durum { get; set; }
        [Column("DMFIYAT")]
        public double? MaliyetDoviz { get; set; }
        [Column("DKUR")]
        public double? DovizKuru { get; set; }
        [Column("DTUR")]
        public short? DovizTuru { get; set; }

        [MaxLength(2000)]
        [Column("EXACK")]
        public string EkAciklama { get; set; }

        [Column("MIKORAN")]
        public double? MiktarOran { get; set; }
        [Column("EKFIYAT")]
        public double? EkMaliyet { get; set; }
        /// <summary>
        /// Tur is a non-nullable enum, so a new instance holds the enum's zero value until
        /// assigned. MalzemeTuru further down is nullable and starts as null.
        /// </summary>
        [Column("TUR")]
        public MamulTuru Tur { get; set; }
        /// <summary>
        /// En, Boy and Yukseklik each have a matching unit id column. All six are non-nullable and
        /// start at 0.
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
        /// MiktarM2 and MiktarM3 are stored values, not computed here; nothing in this class keeps
        /// them in step with En, Boy, Yukseklik or Miktar.
        /// </summary>
        [Column("MIKTAR_M2")]
        public double MiktarM2 { get; set; }
        [Column("MIKTAR_M3")]
        public double MiktarM3 { get; set; }
        [Column("CARPAN1")]
        public double Carpan1 { get; set; }
        [Column("CARPAN2")]
        public double Carpan2 { get; set; }
        [Column("IZLEME")]
        public MalzemeIzlemeTuru MalzemeIzlemeTuru { get; set; }

        [MaxLength(2000)]
        [Column("MACK2")]
        public string MamulAciklamasi2 { get; set; }

        [MaxLength(2000)]
        [Column("MACK3")]
        public string MamulAciklamasi3 { get; set; }
        [Column("PAKETMIKTARI")]
        public int? PaketMiktari { get; set; }
        [Column("MALZEME_TURU")]
        public MalzemeTuru? MalzemeTuru { get; set; }
        [Column("UINFO1")]
        public double? Uinfo1 { get; set; }
        [Column("UINFO2")]
        public double? Uinfo2 { get; set; }
        /// <summary>
        /// The lengths 17, 41, 25 and 51 on this string and the next three are applied exactly as
        /// written, and a longer value fails MaxLength validation.
        /// </summary>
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
        [Column("RTZ")]
        public bool RotaTamamlamaZorunlulugu { get; set; }
        [Column("MasrafMerkeziId")]
        public int MasrafMerkeziId { get; set; }
        /// <summary>
        /// Navigation back to the owning PlanlananUretim. The constructor does not set it, so it
        /// stays null until it is loaded or assigned.
        /// </summary>
        public PlanlananUretim PlanlananUretim { get; set; }

        public PlanlananUretimMamul()
        {
            // Starting these strings at empty rather than null lets code call string members on
            // them right after construction without a null check.
            MamulKodu = string.Empty;
            MamulAciklamasi = string.Empty;
            Birim = string.Empty;
            Istasyon = string.Empty;
            Ambar = string.Empty;
            EkAciklama = string.Empty;
            MamulAciklamasi2 = string.Empty;
            MamulAciklamasi3 = string.Empty;
            ERPHareketOzelKodu = string.Empty;
            ERPHareketOzelKodu2 = string.Empty;
            VaryantKodu = string.Empty;
            VaryantAdi = string.Empty;
        }
    }
}
