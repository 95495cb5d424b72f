/*
 * Join row linking a machine to a machine type. The composite key (MAKINEID, MAKINETURID) keeps
 * each pair unique, and navigation properties point to both sides.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("MAKINETURLER")]
    public class MakineMakineTuru
    {
        [Key]
        [Column("MAKINEID", Order = 1)]
        public int MakineId { get; set; }

        [Key]
        [Column("MAKINETURID", Order = 2)]
        public int MakineTuruId { get; set; }

        public Makine Makine { get; set; }

        public MakineTuru MakineTuru { get; set; }
    }
}
