/*
 * Maps one OLCUSECENEK option row. OLCUID holds an OLCU identifier, and DEGER holds required text
 * of up to 100 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OLCUSECENEK")]
    public class OLCUSECENEK
    {
        [Column("ID")]
        public int ID { get; set; }
        [Column("OLCUID")]
        public int OLCUID { get; set; }
        [Required]
        [MaxLength(100)]
        [Column("DEGER")]
        public string DEGER { get; set; }
    }
}
