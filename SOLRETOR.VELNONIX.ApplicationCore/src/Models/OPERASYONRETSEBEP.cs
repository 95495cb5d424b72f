/*
 * Maps an OPERASYONRETSEBEP row. TUR picks one of the OperasyonRetSebepTuru value kinds, and ACK,
 * VTEXT and OPERASYONLAR are required text columns. Secenekler holds OPERASYONRETSEBEPSECENEK
 * objects and carries no Column attribute.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OPERASYONRETSEBEP")]
    public class OPERASYONRETSEBEP
    {
        [Column("ID")]
        public int ID { get; set; }
        [Column("TUR")]
        public OperasyonRetSebepTuru TUR { get; set; }
        [Column("ACK")]
        [MaxLength(200)]
        [Required]
        public string ACK { get; set; }
        [Column("VTEXT")]
        [MaxLength(500)]
        [Required]
        public string VTEXT { get; set; }
        [Column("ZORUNLU")]
        public bool ZORUNLU { get; set; }
        [Column("AKTIF")]
        public bool AKTIF { get; set; }
        [Column("OPERASYONLAR")]
        [MaxLength(500)]
        [Required]
        public string OPERASYONLAR { get; set; }
        /// <summary>
        /// Secenekler is a public field rather than a property. It starts as an empty list, so it
        /// is not null unless someone replaces it.
        /// </summary>
        public List<OPERASYONRETSEBEPSECENEK> Secenekler = new List<OPERASYONRETSEBEPSECENEK>();

        public OPERASYONRETSEBEP()
        {
        }

        /// <summary>
        /// Anything that formats the object with ToString shows ACK alone, and gets null if ACK was
        /// never set.
        /// </summary>
        public override string ToString()
        {
            return ACK;
        }
    }
}
