/*
 * Maps MAKINEEKIPMAN with a composite key of MAKINEID then EKIPMANID, so each machine and
 * equipment pair appears once, while Makine and Ekipman can hold the linked objects.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// stores the equipment a machine has.
    /// </summary>
    [Table("MAKINEEKIPMAN")]
    public class MAKINEEKIPMAN
    {

        [Key, Column("MAKINEID", Order = 1)]
        public int MAKINEID { get; set; }

        [Key, Column("EKIPMANID", Order = 2)]
        public int EKIPMANID { get; set; }

        public MAKINE Makine;

        public EKIPMAN Ekipman;
    }
}
