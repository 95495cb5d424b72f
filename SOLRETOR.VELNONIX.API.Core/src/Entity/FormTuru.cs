/*
 * Maps one FORMTURU row; the name sits in the table's FORMTURU column, mapped to Ad, and
 * FormTanimi rows point to Id through TURREF.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    /// <summary>
    /// Group of control form definitions.
    /// </summary>
    [Table("FORMTURU")]
    public class FormTuru
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("FORMTURU")]
        public string? Ad { get; set; }

        [Column("ACK")]
        public string? Aciklama { get; set; }

        [Column("AKTIF")]
        public bool Aktif { get; set; }
    }
}
