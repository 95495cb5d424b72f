/*
 * Maps a PAKET row. ACK, BARKOD and BIRIM are [Required] and length-limited, so validation rejects
 * them when null, empty or too long.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("PAKET")]
    public class PAKET
    {
        [Column("ID")]
        public int ID { get; set; }

        [Required]
        [MaxLength(500)]
        [Column("ACK")]
        public string ACK { get; set; }

        [Required]
        [MaxLength(50)]
        [Column("BARKOD")]
        public string BARKOD { get; set; }

        /// <summary>
        /// AKTIF has no attribute beyond its column name.
        /// </summary>
        [Column("AKTIF")]
        public bool AKTIF { get; set; }

        [Required]
        [MaxLength(50)]
        [Column("BIRIM")]
        public string BIRIM { get; set; }
    }
}
