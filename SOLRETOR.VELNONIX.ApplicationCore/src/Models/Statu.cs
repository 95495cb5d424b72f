/*
 * Maps a STATU row with a required description, a type enum and an active flag. ToString returns
 * only the description, so anything that shows the object shows that text. Unlike Sertifika, a new
 * status starts with Aktif false.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("STATU")]
    public class Statu
    {
        [Column("ID")]
        public int Id { get; set; }
        [Required]
        [MaxLength(255)]
        [Column("ACK")]
        public string Aciklama { get; set; }
        [Column("TUR")]
        public StatuTur Tur { get; set; }
        [Column("AKTIF")]
        public bool Aktif { get; set; }

        public Statu()
        {
            Aciklama = string.Empty;
        }

        public override string ToString()
        {
            return Aciklama;
        }
    }
}
