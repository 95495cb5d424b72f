/*
 * Maps table OPERATORSECIM: each row links a KullaniciId to an OperatorNo with a short Yetki, and
 * all three columns are nullable.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OPERATORSECIM")]
    public class OperatorSecim
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("KULREF")]
        public int? KullaniciId { get; set; }

        [Column("NO")]
        public int? OperatorNo { get; set; }

        [Column("YETKI")]
        public short? Yetki { get; set; }
    }
}
