/*
 * Data-annotated entity that maps each property to a column of the TARTISONUCKABUL table and holds
 * one row as nullable numbers, flags and strings, with no logic beyond Clone. Column attributes
 * fix the database names, TypeName fixes decimal precision, and MaxLength bounds string lengths.
 * Changing these attributes changes the schema the class expects, not just the class.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TARTISONUCKABUL")]
    public class TARTISONUCKABUL
    {
        /// <summary>
        /// Non-nullable int, so a new instance has ID 0 until a value is assigned or loaded.
        /// </summary>
        [Column("ID")]
        public int ID { get; set; }

        [Column("URETIMID")]
        public int? URETIMID { get; set; }

        [Column("ISTASYON")]
        public int? ISTASYON { get; set; }

        [Column("OPRASYON")]
        public int? OPRASYON { get; set; }

        [Column("KULLANICI")]
        public int? KULLANICI { get; set; }

        /// <summary>
        /// decimal(18, 5) allows 18 digits with 5 after the point, so at most 13 before it; e.g.
        /// 12345.678912 has six decimals, one more than the column keeps. The same holds for every
        /// column here typed decimal(18, 5).
        /// </summary>
        [Column("TARTIM", TypeName = "decimal(18, 5)")]
        public decimal? TARTIM { get; set; }

        [Column("D2", TypeName = "decimal(18, 5)")]
        public decimal? D2 { get; set; }

        [Column("D3", TypeName = "decimal(18, 5)")]
        public decimal? D3 { get; set; }

        [Column("D4", TypeName = "decimal(18, 5)")]
        public decimal? D4 { get; set; }

        [Column("SONUC", TypeName = "decimal(18, 5)")]
        public decimal? SONUC { get; set; }

        [Column("TARTIM2", TypeName = "decimal(18, 5)")]
        public decimal? TARTIM2 { get; set; }

        [Column("D7", TypeName = "decimal(18, 5)")]
        public decimal? D7 { get; set; }

        [Column("D8", TypeName = "decimal(18, 5)")]
        public decimal? D8 { get; set; }

        [Column("D9", TypeName = "decimal(18, 5)")]
        public decimal? D9 { get; set; }

        [Column("SONUC2", TypeName = "decimal(18, 5)")]
        public decimal? SONUC2 { get; set; }

        /// <summary>
        /// MaxLength(50) caps MAMULKOD at 50 characters for annotation-based validation and schema;
        /// most other string columns here allow 100.
        /// </summary>
        [MaxLength(50)]
        [Column("MAMULKOD")]
        public string MAMULKOD { get; set; }

        [MaxLength(50)]
        [Column("MAMULACK")]
        public string MAMULACK { get; set; }

        [Column("MAMULID")]
        public int? MAMULID { get; set; }

        [MaxLength(100)]
        [Column("BOLUM")]
        public string BOLUM { get; set; }

        [MaxLength(100)]
        [Column("TARTIOPERATOR")]
        public string TARTIOPERATOR { get; set; }

        [Column("TARTIOPERATORNO")]
        public int? TARTIOPERATORNO { get; set; }

        [MaxLength(100)]
        [Column("VARDIYA")]
        public string VARDIYA { get; set; }

        [MaxLength(100)]
        [Column("MAKINE")]
        public string MAKINE { get; set; }

        [MaxLength(100)]
        [Column("TARTIBILGILERI")]
        public string TARTIBILGILERI { get; set; }

        [MaxLength(100)]
        [Column("OPRASYONACK")]
        public string OPRASYONACK { get; set; }

        [MaxLength(100)]
        [Column("ISTASYONACK")]
        public string ISTASYONACK { get; set; }

        [Column("UINFO1", TypeName = "decimal(18, 5)")]
        public decimal? UINFO1 { get; set; }

        [Column("UINFO2", TypeName = "decimal(18, 5)")]
        public decimal? UINFO2 { get; set; }

        [MaxLength(100)]
        [Column("LOT_TARIHI")]
        public string LOT_TARIHI { get; set; }

        [MaxLength(100)]
        [Column("GROUPNO")]
        public string GROUPNO { get; set; }

        /// <summary>
        /// Date and time are kept as strings of up to 100 characters, so this class does no parsing
        /// and any comparison on them is textual.
        /// </summary>
        [MaxLength(100)]
        [Column("TARTIMTARIHI")]
        public string TARTIMTARIHI { get; set; }

        [MaxLength(100)]
        [Column("TARTIMSAATI")]
        public string TARTIMSAATI { get; set; }

        [MaxLength(100)]
        [Column("SONTUKETIMTARIHI")]
        public string SONTUKETIMTARIHI { get; set; }

        [MaxLength(100)]
        [Column("TARTIACIKLAMA1")]
        public string TARTIACIKLAMA1 { get; set; }

        [MaxLength(100)]
        [Column("TARTIACIKLAMA2")]
        public string TARTIACIKLAMA2 { get; set; }

        [Column("DURUM")]
        public Boolean? DURUM { get; set; }

        /// <summary>
        /// TARTIID and UBTID are non-nullable ints, unlike most columns here, so they default to 0
        /// when not set.
        /// </summary>
        [Column("TARTIID")]
        public int TARTIID { get; set; }

        [Column("KE1")]
        public bool? KE1 { get; set; }

        [Column("KE2")]
        public bool? KE2 { get; set; }

        [Column("TYBY1")]
        public bool? TYBY1 { get; set; }

        [Column("TYBY2")]
        public bool? TYBY2 { get; set; }

        [Column("KOLI")]
        public int? KOLI { get; set; }

        [Column("UBTID")]
        public int UBTID { get; set; }

        /// <summary>
        /// The property name differs from the column name TOPLAMTARTILANMIKTAR; the Column
        /// attribute keeps the mapping, so renaming the property does not rename the column.
        /// </summary>
        [Column("TOPLAMTARTILANMIKTAR", TypeName = "decimal(18, 5)")]
        public decimal? ToplamTarilanMiktar { get; set; }

        [Column("KOLIADD")]
        public int? KoliAdd { get; set; }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. Every property is a value type, a nullable value
        /// type or an immutable string, so the copy shares no mutable state with the original, but
        /// it keeps the same ID.
        /// </summary>
        public TARTISONUCKABUL Clone()
        {
            return (TARTISONUCKABUL)this.MemberwiseClone();
        }
    }
}
