/*
 * Maps each row of the SIPURETIM table to an object whose properties hold the row's integer
 * reference columns and its MIKTAR value, alongside an Uretim object reference.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("SIPURETIM")]
    public class SIPURETIM
    {

        [Column("ID")]
        public int ID { get; set; }
        [Column("SIPREF")]
              
        public int SIPREF { get; set; }
        [Column("SIPLINEREF")]
        public int SIPLINEREF { get; set; }
        [Column("SIPMREF")]
        public int SIPMREF { get; set; }

        [Column("RREF")]
        public int RREF { get; set; }

        /// <summary>
        /// The UREF column maps to a property named UretimId rather than UREF.
        /// </summary>
        [Column("UREF")]
        public int UretimId { get; set; }

        [Column("MIKTAR")]
        public double MIKTAR { get; set; }

        public Uretim Uretim { get; set; }

    }
}
