/*
 * Holds a CariId and two optional DateTime bounds, TarihIlk and TarihSon.
 */
using System;

namespace SOLRETOR.Logo.Reports.CariEkstreRaporu {
    public class CariEkstreRaporuFilter {
        public Int32 CariId { get; set; }
        public DateTime? TarihIlk { get; set; }
        public DateTime? TarihSon { get; set; }
    }
}
