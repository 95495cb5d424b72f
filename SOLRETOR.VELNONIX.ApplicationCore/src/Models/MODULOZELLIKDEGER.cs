/*
 * Maps one MODULOZELLIKDEGER row: a string value stored under a four-part key of MODUL, TUR, REF
 * and OZID, plus module reference, operation and set ids and audit columns.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("MODULOZELLIKDEGER")]
    public class MODULOZELLIKDEGER
    {
        [Key]
        [Column("MODUL", Order = 1)]
        public OzellikModul MODUL { get; set; }

        [Key]
        [Column("TUR", Order = 2)]
        public Int16 TUR { get; set; }

        [Key]
        [Column("REF", Order = 3)]
        public int REF { get; set; }

        [Key]
        [Column("OZID", Order = 4)]
        public int OZID { get; set; }

        [Column("MODULREF")]
        public int MODULREF { get; set; }

        [Column("OPERASYONID")]
        public int OPERASYONID { get; set; }

        [Column("OZSETID")]
        public int OZSETID { get; set; }

        /// <summary>
        /// OZDEGER must be present and at most 100 characters; the same column on OzellikDeger is
        /// capped at 50.
        /// </summary>
        [Required]
        [MaxLength(100)]
        [Column("OZDEGER")]
        public string OZDEGER { get; set; }

        [Column("OLUS_TRH")]
        public DateTime OLUS_TRH { get; set; }

        [Column("OLUSTURAN")]
        public int OLUSTURAN { get; set; }

        /// <summary>
        /// The change fields are nullable, so a row that was never edited can hold null here, while
        /// the creation fields are non-nullable.
        /// </summary>
        [Column("DEGISTIREN")]
        public Int32? DEGISTIREN { get; set; }

        [Column("DEGIS_TRH")]
        public DateTime? DEGIS_TRH { get; set; }
    }
}
