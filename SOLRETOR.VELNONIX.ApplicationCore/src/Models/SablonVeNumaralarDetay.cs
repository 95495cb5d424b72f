/*
 * Maps one part of a template to SABLONVENUMARALARDETAY. SABLONREF holds the id of its header row,
 * SIRA is an integer sequence value, TUR is the part's type enum, and DEGER holds its required
 * text of up to 500 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("SABLONVENUMARALARDETAY")]
    public class SablonVeNumaralarDetay
    {
        [Column("ID")]
        public int Id { get; set; }
        /// <summary>
        /// mastersableonnumaralar tablosunda saklanan id
        /// </summary>
        [Column("SABLONREF")]
        public int SablonId { get; set; }
        [Column("SIRA")]
        public int Sira { get; set; }
        [Column("TUR")]
        public SablonVeNumaralarAlanTuru Tur { get; set; }
        [Required]
        [MaxLength(500)]
        [Column("DEGER")]
        public string Deger { get; set; }

        public SablonVeNumaralar Sablon { get; set; }

        public SablonVeNumaralarDetay()
        {
            Deger = string.Empty;
        }
    }
}
