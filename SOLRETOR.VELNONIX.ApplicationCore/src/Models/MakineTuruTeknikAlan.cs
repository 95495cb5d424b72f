/*
 * Defines one named technical field, with its unit, for a machine type, ordered by Sira within
 * that type. The constructor sets the name and unit to empty text so neither is null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("MakineTuruTeknikAlanlari")]
    public class MakineTuruTeknikAlan
    {
        [Column("Id")]
        public int Id { get; set; }

        [Column("MakineTuruRef")]
        public int MakineTuruId { get; set; }

        [Column("Sira")]
        public int Sira { get; set; }

        [MaxLength(100)]
        [Column("Ad")]
        public string Ad { get; set; }

        [MaxLength(25)]
        [Column("Birim")]
        public string Birim { get; set; }

        public MakineTuruTeknikAlan()
        {
            Ad = string.Empty;
            Birim = string.Empty;
        }
    }
}
