/*
 * Maps HAREKETOZELKOD rows: an integer ID, a required KOD of up to 100 characters, a required ACK
 * of up to 200, and an AKTIF flag.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("HAREKETOZELKOD")]
    public class HAREKETOZELKOD
    {
        [Column("ID")]
        public int ID { get; set; }
        [Column("KOD"), Required, MaxLength(100)]
        public string KOD { get; set; }
        [Column("ACK"), Required, MaxLength(200)]
        public string ACK { get; set; }
        [Column("AKTIF")]
        public bool AKTIF { get; set; }
    }
}
