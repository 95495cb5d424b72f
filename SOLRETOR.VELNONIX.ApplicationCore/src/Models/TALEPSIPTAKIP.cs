/*
 * Maps rows of the TALEPSIPTAKIP table to objects, binding each property to the same-named column
 * through Column attributes; only ID and DETLREF are non-nullable.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TALEPSIPTAKIP")]
    public class TALEPSIPTAKIP
    {
        [Column("ID")]
        public int ID { get; set; }
        [Column("UREF")]
        public int? UREF { get; set; }
        [Column("DETREF")]
        public int? DETREF { get; set; }
        [Column("TIP")]
        public short? TIP { get; set; }
        [Column("LREF")]
        public int? LREF { get; set; }
        /// <summary>
        /// Unlike the other reference columns, DETLREF is a plain int, so a new instance holds 0
        /// here rather than null until it is set.
        /// </summary>
        [Column("DETLREF")]
        public int DETLREF { get; set; }
        [Column("SIPREF")]
        public int? SIPREF { get; set; }
        [Column("SIPLINEREF")]
        public int? SIPLINEREF { get; set; }
        [Column("CRREF")]
        public int? CRREF { get; set; }
    }
}
