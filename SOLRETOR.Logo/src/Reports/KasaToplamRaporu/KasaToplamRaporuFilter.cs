/*
 * Optional date bounds that KasaToplamRaporuProvider hands to its condition builder as the minimum
 * and maximum line date.
 */
using System;

namespace SOLRETOR.Logo.Reports.KasaToplamRaporu
{
    public class KasaToplamRaporuFilter
    {
        public DateTime? TarihIlk { get; set; }
        public DateTime? TarihSon { get; set; }
    }
}
