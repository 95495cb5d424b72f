/*
 * Maps the STATU table, where each row holds a required description, a StatuTur kind and an active
 * flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("STATU")]
    public class STATU
    {
        [Column("ID")]
        public int ID { get; set; }

        [Required]
        [MaxLength(255)]
        [Column("ACK")]
        public string ACK { get; set; }

        [Column("TUR")]
        public StatuTur TUR { get; set; }

        [Column("AKTIF")]
        public bool AKTIF { get; set; }

        /// <summary>
        /// Returns ACK as the display text, so lists and string formatting show the description
        /// instead of the type name.
        /// </summary>
        public override string ToString()
        {
            return ACK;
        }
    }
}
