/*
 * Maps rows of the COLUMNYETKI table to objects holding an integer ID, a COLADI string and a short
 * TURU value.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("COLUMNYETKI")]
    public class COLUMNYETKI
    {
        [Column("ID")]
        public int ID { get; set; }

        [Column("COLADI")]
        public string COLADI { get; set; }

        [Column("TURU")]
        public short TURU { get; set; }
    }
}
