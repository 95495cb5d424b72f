/*
 * Maps the AYAR2 table as rows keyed by the PAD string, each holding an ACK text of up to 1000
 * characters and a DEGER value of up to 255.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("AYAR2")]
    public class AYAR2
    {
        /// <summary>
        /// PAD is the key, so two rows can't share a PAD; Required also fails validation on empty
        /// text.
        /// </summary>
        [Key]
        [Required]
        [MaxLength(255)]
        [Column("PAD")]
        public string PAD { get; set; }

        [Required]
        [MaxLength(1000)]
        [Column("ACK")]
        public string ACK { get; set; }

        [Required]
        [MaxLength(255)]
        [Column("DEGER")]
        public string DEGER { get; set; }
    }
}
