/*
 * Maps one KONTROLSEVK row. FORMTANIMREF, MODUL and UREF repeat the three values that identify the
 * owning KontrolForm, and they are what links the line to its form. ID is the table key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    /// <summary>
    /// One checked shipment line of a control form. The properties carry the column names.
    /// </summary>
    [Table("KONTROLSEVK")]
    public class KontrolSevk
    {
        [Key]
        [AutoIncrement]
        [Column("ID")]
        public int ID { get; set; }

        [Column("FORMTANIMREF")]
        public int FORMTANIMREF { get; set; }

        [Column("MODUL")]
        public KontrolFormModul MODUL { get; set; }

        [Column("UREF")]
        public int UREF { get; set; }

        [Column("TUR")]
        public KontrolSevkMalzemeTuru TUR { get; set; }

        [Column("LOGICALREF")]
        public int LOGICALREF { get; set; }

        [Column("CODE")]
        public string? CODE { get; set; }

        [Column("NAME")]
        public string? NAME { get; set; }

        [Column("BIRIM")]
        public string? BIRIM { get; set; }

        /// <summary>
        /// The line's amount and the checked amount are stored as two separate values.
        /// </summary>
        [Column("MIKTAR")]
        public double MIKTAR { get; set; }

        [Column("MIKTARKONTROL")]
        public double MIKTARKONTROL { get; set; }

        /// <summary>
        /// A plain bool, false until it is set.
        /// </summary>
        [Column("ONAY")]
        public bool ONAY { get; set; }

        /// <summary>
        /// The dimensions and DESI are nullable, so a line without measurements stores nulls, not
        /// zeros.
        /// </summary>
        [Column("EN")]
        public double? EN { get; set; }

        [Column("BOY")]
        public double? BOY { get; set; }

        [Column("YUKSEKLIK")]
        public double? YUKSEKLIK { get; set; }

        [Column("DESI")]
        public double? DESI { get; set; }

        [Column("ACK")]
        public string? ACK { get; set; }
    }
}
