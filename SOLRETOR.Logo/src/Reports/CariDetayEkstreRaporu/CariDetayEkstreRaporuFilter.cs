/*
 * Holds the criteria for a detail statement report: one CariId and an optional TarihIlk–TarihSon
 * date range.
 */
using System;

namespace SOLRETOR.Logo.Reports.CariDetayEkstreRaporu
{
    public class CariDetayEkstreRaporuFilter
    {
        public int CariId { get; set; }
        public DateTime? TarihIlk { get; set; }
        public DateTime? TarihSon { get; set; }
    }
}
