/*
 * Maps the URETIMALTRECETE table; every column except ID is nullable or not Required, so any of
 * them may be missing.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("URETIMALTRECETE")]
    public class URETIMALTRECETE
    {
        [Column("ID")]
        public int ID { get; set; }

        [Column("UREF")]
        public int? UREF { get; set; }

        [Column("ARREF")]
        public int? ARREF { get; set; }

        [Column("RKOD")]
        [MaxLength(25)]
        public string RKOD { get; set; }

        [Column("RACK")]
        [MaxLength(100)]
        public string RACK { get; set; }

        /// <summary>
        /// MIKTAR is a double?, so a missing amount is null rather than 0.
        /// </summary>
        [Column("MIKTAR")]
        public double? MIKTAR { get; set; }
    }
}
