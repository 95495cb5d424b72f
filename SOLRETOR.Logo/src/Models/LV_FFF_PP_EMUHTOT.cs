/*
 * Data class for one totals row with ACCOUNTREF, TOTTYPE, CURRTYP, MONTH_ and YEAR_ beside debit,
 * credit and reserve amounts and integer counters; it has no logic.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.Logo.Models
{
    public class LV_FFF_PP_EMUHTOT
    {
        [Key]
        public int LOGICALREF { get; set; }

        public int ACCOUNTREF { get; set; }

        public int TRANCOUNT { get; set; }

        public int TOTTYPE { get; set; }

        public int MONTH_ { get; set; }

        /// <summary>
        /// DEBIT and CREDIT are plain doubles with no sign or range rule; nothing here combines
        /// them into a balance.
        /// </summary>
        public double DEBIT { get; set; }

        public double CREDIT { get; set; }

        public int DEBITREM { get; set; }

        public int CREDITREM { get; set; }

        public int DEBITINFL { get; set; }

        public int CREDITINFL { get; set; }

        public int YEAR_ { get; set; }

        public short BRANCH { get; set; }

        public short DEPARTMENT { get; set; }

        public double DEBITRESRV { get; set; }

        public double CREDITRESRV { get; set; }

        public int CURRTYP { get; set; }
    }
}
