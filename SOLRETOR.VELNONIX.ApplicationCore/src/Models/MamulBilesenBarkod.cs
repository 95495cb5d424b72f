/*
 * Maps one barcode of a component, with an optional type and a default flag. Barkod is required
 * and starts empty, so it fails validation until set. Nothing here limits a component to one
 * default barcode.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("MamulBilesenBarkod")]
    public class MamulBilesenBarkod
    {
        [Column("Id")]
        public int Id { get; set; }

        [Column("MamulBilesenId")]
        public int MamulBilesenId { get; set; }

        [Required]
        [MaxLength(50)]
        [Column("Barkod")]
        public string Barkod { get; set; }

        [Column("BarkodTuru")]
        public BarkodTuru? BarkodTuru { get; set; }

        [Column("Varsayilan")]
        public bool Varsayilan { get; set; }

        public MamulBilesen MamulBilesen { get; set; }

        public MamulBilesenBarkod()
        {
            Barkod = string.Empty;
        }
    }
}
