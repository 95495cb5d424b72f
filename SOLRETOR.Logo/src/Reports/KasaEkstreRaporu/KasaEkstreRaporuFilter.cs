/*
 * Holds the cash-box reference and optional day bounds that KasaEkstreRaporuProvider checks and
 * then applies to the statement rows.
 */
using System;

namespace SOLRETOR.Logo.Reports.KasaEkstreRaporu
{
    public class KasaEkstreRaporuFilter
    {
        public int KasaId { get; set; }
        public DateTime? TarihIlk { get; set; }
        public DateTime? TarihSon { get; set; }
    }
}
