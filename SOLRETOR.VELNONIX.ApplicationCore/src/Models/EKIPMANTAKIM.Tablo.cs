/*
 * Maps EKIPMANTAKIM, linking EKIPMAN and TAKIM rows by a composite key of EKIPMANID then TAKIMID,
 * with fields to hold both linked objects.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("EKIPMANTAKIM")]
    public class EKIPMANTAKIM
    {
        [Key, Column("EKIPMANID", Order = 1)]
        public int EKIPMANID { get; set; }
        [Key, Column("TAKIMID", Order = 2)]
        public int TAKIMID { get; set; }

        public EKIPMAN Ekipman;

        public TAKIM Takim;
    }
}
