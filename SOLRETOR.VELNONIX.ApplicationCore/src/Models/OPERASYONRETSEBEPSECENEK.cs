/*
 * Maps an OPERASYONRETSEBEPSECENEK row holding an ID, an integer REF and a required ACK of up to
 * 200 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OPERASYONRETSEBEPSECENEK")]
    public class OPERASYONRETSEBEPSECENEK
    {
        [Column("ID")]
        public int ID { get; set; }
        /// <summary>
        /// REF is a plain int with no foreign-key attribute, so nothing here enforces which row it
        /// points to.
        /// </summary>
        [Column("REF")]
        public int REF { get; set; }
        [Column("ACK")]
        [MaxLength(200)]
        [Required]
        public string ACK { get; set; }

        public OPERASYONRETSEBEPSECENEK()
        {
        }
    }
}
