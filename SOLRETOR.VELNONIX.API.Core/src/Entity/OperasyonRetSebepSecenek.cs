/*
 * Maps one option row. SebepReferans reads the REF column as a plain int, with no navigation
 * property, so no parent object is loaded with it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    [Table("OPERASYONRETSEBEPSECENEK")]
    public class OperasyonRetSebepSecenek
    {
        [Key]
        [Column("ID")]
        public int Id { get; set; }

        [Column("REF")]
        public int SebepReferans { get; set; }

        [Column("ACK")]
        public string? Aciklama { get; set; }

    }
}
