/*
 * Plain mapping of table OPRSOPERATORSECIM: an integer ID and two nullable integers, OPRSREF and
 * OPRTNO, with no logic of its own.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OPRSOPERATORSECIM")]
    public class OPRSOPERATORSECIM
    {
        [Column("ID")]
        public int ID { get; set; }
        [Column("OPRSREF")]
        public int? OPRSREF { get; set; }
        [Column("OPRTNO")]
        public int? OPRTNO { get; set; }
    }
}
