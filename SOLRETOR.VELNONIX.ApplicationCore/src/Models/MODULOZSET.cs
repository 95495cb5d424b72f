/*
 * Maps MODULOZSET, which ties the same MODUL, TUR and REF key used by MODULOZELLIKDEGER to one
 * OZSETID and MODULREF.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("MODULOZSET")]
    public class MODULOZSET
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

        /// <summary>
        /// OZSETID sits outside the key, so each MODUL, TUR and REF triple holds exactly one
        /// OZSETID.
        /// </summary>
        [Column("OZSETID")]
        public int OZSETID { get; set; }

        [Column("MODULREF")]
        public int MODULREF { get; set; }
    }
}
