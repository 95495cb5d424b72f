/*
 * Maps table MODULOZSET: the three-part key (Modul, Tur, KayitId) allows one row, hence one
 * OzellikSetiId and ModulKayitId, per record, and uses the same first three key parts as
 * OzellikDegerKayitlari.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("MODULOZSET")]
    public class OzellikSetiKayitlari
    {
        [Key]
        [Column("MODUL", Order = 1)]
        public OzellikModul Modul { get; set; }

        [Key]
        [Column("TUR", Order = 2)]
        public OzellikTurModul Tur { get; set; }

        [Key]
        [Column("REF", Order = 3)]
        public int KayitId { get; set; }

        [Column("OZSETID")]
        public int OzellikSetiId { get; set; }

        [Column("MODULREF")]
        public int ModulKayitId { get; set; }
    }
}
