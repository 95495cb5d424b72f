/*
 * Package record for the PAKET table, with required description, barcode and unit strings and an
 * active flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("PAKET")]
    public class Paket
    {
        [Column("ID")]
        public int Id { get; set; }

        [Required]
        [MaxLength(500)]
        [Column("ACK")]
        public string Aciklama { get; set; }

        [Required]
        [MaxLength(50)]
        [Column("BARKOD")]
        public string Barkod { get; set; }

        [Column("AKTIF")]
        public bool Aktif { get; set; }
        [Required]
        [MaxLength(50)]
        [Column("BIRIM")]
        public string Birim { get; set; }

        /// <summary>
        /// The strings start empty rather than null. Aktif is not set here, so a new package starts
        /// with Aktif false.
        /// </summary>
        public Paket()
        {
            Aciklama = string.Empty;
            Barkod = string.Empty;
            Birim = string.Empty;
        }
    }
}
