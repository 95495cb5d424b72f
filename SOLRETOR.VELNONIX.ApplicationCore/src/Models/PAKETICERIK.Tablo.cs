/*
 * Maps a PAKETICERIK row, which holds only an ID and a required ACK text of up to 500 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("PAKETICERIK")]
    public class PAKETICERIK
    {
        [Column("ID")]
        public int ID { get; set; }

        [Required]
        [MaxLength(500)]
        [Column("ACK")]
        public string ACK { get; set; }
    }
}
