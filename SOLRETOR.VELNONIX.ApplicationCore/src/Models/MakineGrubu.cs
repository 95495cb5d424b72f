/*
 * Maps a machine group with its code and description. Its machines are reached through
 * MakineMakineGrubu join rows. The constructor creates that list, so it is empty rather than null
 * on a new instance.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("MAKINEGRUP")]
    public class MakineGrubu
    {
        [Column("ID")]
        public int Id { get; set; }

        [MaxLength(100)]
        [Column("KOD")]
        public string Kod { get; set; }

        [MaxLength(300)]
        [Column("ACK")]
        public string Aciklama { get; set; }

        public List<MakineMakineGrubu> MakineMakineGruplari { get; set; }

        public MakineGrubu()
        {
            Kod = string.Empty;
            Aciklama = string.Empty;
            MakineMakineGruplari = new List<MakineMakineGrubu>();
        }
    }
}
