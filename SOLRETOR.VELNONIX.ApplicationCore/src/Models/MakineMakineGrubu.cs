/*
 * Join row linking a machine to a group. The composite key (MAKINEID, MAKINEGRUPID) allows one row
 * per pair, so the same link cannot be stored twice.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("MAKINEGRUPLAR")]
    public class MakineMakineGrubu
    {
        /// <summary>
        /// Order on both Column attributes fixes the sequence of the composite key parts.
        /// </summary>
        [Key]
        [Column("MAKINEID", Order = 1)]
        public int MakineId { get; set; }

        [Key]
        [Column("MAKINEGRUPID", Order = 2)]
        public int MakineGrubuId { get; set; }

        public Makine Makine { get; set; }

        public MakineGrubu MakineGrubu { get; set; }
    }
}
