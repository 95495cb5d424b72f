/*
 * Maps TARTIMODULOZSET with the same MODUL, TUR, REF key as TARTIMODULOZELLIKDEGER and carries
 * only the OZSETID and MODULREF integers. The empty constructor leaves every field at zero.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TARTIMODULOZSET")]
    public class TARTIMODULOZSET
    {
        public TARTIMODULOZSET()
        {
        }

        [Key, Column("MODUL", Order = 1)]
        public Int16 MODUL { get; set; }

        [Key, Column("TUR", Order = 2)]
        public Int16 TUR { get; set; }

        [Key, Column("REF", Order = 3)]
        public int REF { get; set; }

        [Column("OZSETID")]
        public int OZSETID { get; set; }

        [Column("MODULREF")]
        public int MODULREF { get; set; }
    }
}
