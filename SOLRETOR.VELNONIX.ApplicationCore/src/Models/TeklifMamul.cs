/*
 * Maps rows of the TEKLIFMAMUL table to an object, one property per column, and each [Column] name
 * fixes the stored name apart from the property name. Nullable value types mark columns that may
 * hold null, while Carpan1, Carpan2 and MasrafMerkeziId are plain value types and hold 0 unless
 * set. The Teklif property refers to another model, and the constructor leaves every string column
 * empty rather than null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TEKLIFMAMUL")]
    public class TeklifMamul
    {
        #region  Properties

        [Column("ID")]
        public int Id { get; set; }

        /// <summary>
        /// Under Entity Framework naming conventions, a property named TeklifId beside a Teklif
        /// reference is taken as that reference's foreign key, so renaming either can change the
        /// relationship.
        /// </summary>
        [Column("UREF")]
        public int? TeklifId { get; set; }

        [Column("MREF")]
        public int? MamulERPId { get; set; }

        [Column("MKOD")]
        [MaxLength(25)]
        public string MamulKodu { get; set; }

        [Column("MACK")]
        [MaxLength(60)]
        public string MamulAciklamasi { get; set; }

        [Column("MBIRIM")]
        [MaxLength(25)]
        public string Birim { get; set; }

        [Column("MIKTAR")]
        public double? Miktar { get; set; }

        [Column("MBREF")]
        public int? BirimId { get; set; }

        [Column("MBRSET")]
        public int? BirimSetiId { get; set; }

        [Column("MFIYAT")]
        public double? Maliyet { get; set; }

        [Column("TMFIYAT")]
        public double? TeklifMaliyet { get; set; }

        [Column("ORAN")]
        public double? MaliyetDagitimOrani { get; set; }

        [Column("ISTKOD")]
        [MaxLength(50)]
        public string ISTKOD { get; set; }

        [Column("ISSIRA")]
        public int? ISSIRA { get; set; }

        [Column("AMBAR")]
        [MaxLength(150)]
        public string Ambar { get; set; }

        [Column("TMIKTAR")]
        public double? TamamlananMiktar { get; set; }

        [Column("TORAN")]
        public double? TamamlananOran { get; set; }

        [Column("DRM")]
        public short? Durum { get; set; }

        [Column("DMFIYAT")]
        public double? MaliyetDoviz { get; set; }

        [Column("TDMFIYAT")]
        public double? TeklifMaliyetDoviz { get; set; }

        [Column("DKUR")]
        public double? DovizKuru { get; set; }

        [Column("DTUR")]
        public short? DovizTuru { get; set; }

        [Column("EXACK")]
        [MaxLength(250)]
        public string EkAciklama { get; set; }

        [Column("MIKORAN")]
        public double? MIKORAN { get; set; }

        [Column("CARPAN1")]
        public double Carpan1 { get; set; }

        [Column("CARPAN2")]
        public double Carpan2 { get; set; }

        /// <summary>
        /// MaxLength is checked by validation and may size the schema column, but nothing here
        /// stops a longer string from being assigned; 201 is a wider limit than the 60 set for
        /// MACK.
        /// </summary>
        [Column("MACK2")]
        [MaxLength(201)]
        public string MamulAciklamasi2 { get; set; }

        [Column("MACK3")]
        [MaxLength(201)]
        public string MamulAciklamasi3 { get; set; }

        [Column("PAKETMIKTARI")]
        public int? PaketMiktari { get; set; }

        [Column("MARJ")]
        public double? Marj { get; set; }

        /// <summary>
        /// Nullable enum: null is stored when no value is set, and otherwise a mapper such as
        /// Entity Framework writes the enum's underlying number by default.
        /// </summary>
        [Column("MALZEME_TURU")]
        public MalzemeTuru? MalzemeTuru { get; set; }

        [Column("VARIANT_CODE")]
        [MaxLength(25)]
        public string VaryantKodu { get; set; }

        [Column("VARIANT_NAME")]
        [MaxLength(51)]
        public string VaryantAdi { get; set; }

        [Column("MasrafMerkeziId")]
        public int MasrafMerkeziId { get; set; }

        #endregion

        #region  Navigation Properties

        public Teklif Teklif { get; set; }

        #endregion


        #region  Constructors

        /// <summary>
        /// All ten string properties are set here; the nullable columns stay null and the
        /// non-nullable numbers stay 0 until the caller assigns them.
        /// </summary>
        public TeklifMamul()
        {
            MamulKodu = String.Empty;
            MamulAciklamasi = String.Empty;
            Birim = string.Empty;
            ISTKOD = String.Empty;
            Ambar = String.Empty;
            EkAciklama = String.Empty;
            MamulAciklamasi2 = String.Empty;
            MamulAciklamasi3 = String.Empty;
            VaryantKodu = String.Empty;
            VaryantAdi = String.Empty;
        }

        #endregion

    }
}
