/*
 * Holds one numeric value of one technical field for one machine. Both sides are stored as plain
 * ids with no navigation, and the value is always a double.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("MakineTeknikDegerleri")]
    public class MakineTeknikDeger
    {
        [Column("Id")]
        public int Id { get; set; }

        [Column("MakineRef")]
        public int MakineId { get; set; }

        [Column("TeknikAlanRef")]
        public int TeknikAlanId { get; set; }

        [Column("Deger")]
        public double Deger { get; set; }
    }
}
