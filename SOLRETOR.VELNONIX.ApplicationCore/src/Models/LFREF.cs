/*
 * Maps an LFREF row. For a production id and an UretimERPFisTuru value, it stores the numeric
 * ERPFisId reference together with the FirmaNo and DonemNo it belongs to, where LFNO stores text
 * instead.
 */
using System.ComponentModel.DataAnnotations.Schema;

#nullable disable

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("LFREF")]
    public class LFREF
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("UREF")]
        public int UretimId { get; set; }

        [Column("FTIP")]
        public UretimERPFisTuru FisTuru { get; set; }

        [Column("LFREF")]
        public int ERPFisId { get; set; }

        [Column("FirmaNo")]
        public short FirmaNo { get; set; }

        [Column("DonemNo")]
        public short DonemNo { get; set; }
    }
}
