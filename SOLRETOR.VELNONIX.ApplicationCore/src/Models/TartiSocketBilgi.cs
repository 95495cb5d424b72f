/*
 * Maps the TARTISOCKETBILGI table, which holds address, port and text strings with a TIP value,
 * and adds a content comparison and a display string.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TARTISOCKETBILGI")]
    public class TARTISOCKETBILGI
    {
        [Column("ID")]
        public int ID { get; set; }

        [Column("ACK")]
        [Required]
        [MaxLength(50)]
        public string ACK { get; set; }

        /// <summary>
        /// The address and the port are plain strings of up to 50 characters, and nothing in this
        /// class checks their format or parses the port.
        /// </summary>
        [Column("IPADERS")]
        [Required]
        [MaxLength(50)]
        public string IPADERS { get; set; }

        [Column("IPPORT")]
        [Required]
        [MaxLength(50)]
        public string IPPORT { get; set; }

        [Column("TIP")]
        public Int16 TIP { get; set; }
        public bool EsitMi(TARTISOCKETBILGI model)
        {
            // ID is left out of the comparison, and a null model throws.
            return (this.ACK == model.ACK && this.IPADERS == model.IPADERS && this.IPPORT == model.IPPORT && this.TIP == model.TIP);
        }

        public override string ToString()
        {
            // Null parts concatenate as empty strings, so IPADERS "A" with a null ACK gives "A -
            // ".
            return this.IPADERS + " - " + this.ACK;
        }
    }
}
