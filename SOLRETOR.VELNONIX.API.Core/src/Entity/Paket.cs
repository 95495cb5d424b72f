/*
 * Maps PAKET rows with an id, a name read from the ACK column and an optional barcode.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    [Table("PAKET")]
    public class Paket
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("ACK")]
        public string? Ad { get; set; }

        [Column("BARKOD")]
        public string? Barkod { get; set; }
    }
}
