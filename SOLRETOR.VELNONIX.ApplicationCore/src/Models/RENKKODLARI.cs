/*
 * Maps a RENKKODLARI row: an integer ID plus required text columns RENK (up to 25 characters) and
 * ARGB (up to 50).
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("RENKKODLARI")]
    public class RENKKODLARI
    {
        [Column("ID")]
        public int ID { get; set; }

        [Required]
        [MaxLength(25)]
        [Column("RENK")]
        public string RENK { get; set; }

        [Required]
        [MaxLength(50)]
        [Column("ARGB")]
        public string ARGB { get; set; }

        /// <summary>
        /// Strings start empty, not null, and [Required] still rejects them until real text is set.
        /// </summary>
        public RENKKODLARI()
        {
            RENK = string.Empty;
            ARGB = string.Empty;
        }
    }
}
