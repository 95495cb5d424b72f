/*
 * Maps the ROYMAKINE table: a machine's ID, code and text with ROTAID, OPERASYONID, ISTASYONID and
 * SIRA, plus its equipment list. The RECETEROYMAKINE constructor copies each of these columns
 * except ID, so a column added here is not carried over unless that constructor is extended.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("ROYMAKINE")]
    public class ROYMAKINE
    {
        [Column("ID")]
        public int ID { get; set; }

        [Column("ROTAID")]
        public int ROTAID { get; set; }

        [Column("OPERASYONID")]
        public int OPERASYONID { get; set; }

        [Column("ISTASYONID")]
        public int ISTASYONID { get; set; }

        [Column("SIRA")]
        public int SIRA { get; set; }

        [Column("MAKINEID")]
        public int MAKINEID { get; set; }

        [MaxLength(100)]
        [Required]
        [Column("MAKINEKOD")]
        public string MAKINEKOD { get; set; }

        [MaxLength(300)]
        [Required]
        [Column("MAKINEACK")]
        public string MAKINEACK { get; set; }

        /// <summary>
        /// Initialized to an empty list so callers can add items without a null check.
        /// </summary>
        public List<ROYMAKINEEKIPMAN> Ekipmanlar = new List<ROYMAKINEEKIPMAN>();
    }
}
