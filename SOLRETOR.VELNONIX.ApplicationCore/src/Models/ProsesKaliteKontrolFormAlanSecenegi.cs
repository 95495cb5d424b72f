/*
 * Maps one row of PROSESKALITEFORMALANSECENEK, a selectable value belonging to one
 * ProsesKaliteKontrolFormAlani through ProsesKaliteKontrolFormAlaniId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("PROSESKALITEFORMALANSECENEK")]
    public class ProsesKaliteKontrolFormAlanSecenegi
    {
        [Column("ID")]
        public int Id { get; set; }
        [Column("FORMALANID")]
        public int ProsesKaliteKontrolFormAlaniId { get; set; }
        /// <summary>
        /// Required without AllowEmptyStrings rejects null, empty and whitespace-only text. The
        /// empty string set in the constructor therefore fails validation until a real value is
        /// given.
        /// </summary>
        [Required]
        [MaxLength(500)]
        [Column("ACK")]
        public string Deger { get; set; }

        public ProsesKaliteKontrolFormAlani ProsesKaliteKontrolFormAlani { get; set; }

        public ProsesKaliteKontrolFormAlanSecenegi()
        {
            Deger = string.Empty;
        }
    }
}
