/*
 * Join row in MAKINEEKIPMAN keyed on machine and equipment ids. Makine.MakineEkipmanlar collects
 * these rows, and both navigations match their ids by name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#nullable disable

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("MAKINEEKIPMAN")]
    public class MakineEkipman
    {
        [Key]
        [Column("MAKINEID", Order = 1)]
        public int MakineId { get; set; }

        [Key]
        [Column("EKIPMANID", Order = 2)]
        public int EkipmanId { get; set; }

        public Makine Makine { get; set; }

        public Ekipman Ekipman { get; set; }
    }
}
