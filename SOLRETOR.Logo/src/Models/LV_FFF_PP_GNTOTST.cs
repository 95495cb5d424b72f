/*
 * Data class for one stock totals row, with two quantities derived from its fields.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.Logo.Models
{
    public class LV_FFF_PP_GNTOTST
    {
        [Key]
        public int LOGICALREF { get; set; }

        public int STOCKREF { get; set; }

        public int INVENNO { get; set; }

        public double RESERVED { get; set; }

        public double TEMPIN { get; set; }

        public double TEMPOUT { get; set; }

        public double AVGVALUE { get; set; }

        public double ONHAND { get; set; }

        /// <summary>
        /// ONHAND 100, RESERVED 20 and TEMPOUT 5 give 85. TEMPIN and AVGVALUE play no part, and the
        /// result is not clamped, so it can be negative.
        /// </summary>
        public double GercekMiktarHesapla()
        {
            return ONHAND - RESERVED + TEMPOUT;
        }

        /// <summary>
        /// The same row gives 80, since TEMPOUT is left out.
        /// </summary>
        public double SevkEdilebilirMiktarHesapla()
        {
            return ONHAND - RESERVED;
        }
    }

}
