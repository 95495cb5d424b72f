/*
 * Maps OPERATORSECIM rows: a non-nullable integer ID plus KULREF, NO and YETKI, all nullable, so
 * those columns may read back as null.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OPERATORSECIM")]
    public class OPERATORSECIM
    {
        [Column("ID")]
        public int ID { get; set; }

        [Column("KULREF")]
        public int? KULREF { get; set; }

        [Column("NO")]
        public int? NO { get; set; }

        [Column("YETKI")]
        public short? YETKI { get; set; }
    }
}
