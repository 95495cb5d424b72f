/*
 * Data class for one totals row keyed by LOGICALREF, holding DEBIT and CREDIT beside CARDREF,
 * TOTTYP, month, year, branch and department; it has no logic.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.Logo.Models
{
    public class LV_FFF_PP_CLTOTFIL
    {
        [Key]
        public int LOGICALREF { get; set; }

        public int CARDREF { get; set; }

        public int TOTTYP { get; set; }

        public int MONTH_ { get; set; }

        public double DEBIT { get; set; }

        public double CREDIT { get; set; }

        public short YEAR_ { get; set; }

        public short BRANCH { get; set; }

        public short DEPARTMENT { get; set; }
    }
}
