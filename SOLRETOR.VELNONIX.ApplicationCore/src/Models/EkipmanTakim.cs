/*
 * Link row of table EKIPMANTAKIM joining one Ekipman to one Takim by their ids, with Order placing
 * EKIPMANID before TAKIMID.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("EKIPMANTAKIM")]
    public class EkipmanTakim
    {
        [Column("EKIPMANID", Order = 1)]
        public int EkipmanId { get; set; }

        [Column("TAKIMID", Order = 2)]
        public int TakimId { get; set; }

        public Ekipman Ekipman { get; set; }
        public Takim Takim { get; set; }
    }
}
