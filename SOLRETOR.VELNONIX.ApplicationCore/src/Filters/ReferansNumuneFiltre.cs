/*
 * Filters ReferansNumune rows by id, id list, Aktif, NumuneTuru, MalzemeId and CariId, ANDing each
 * criterion that is set, and always returns the result sorted by Kod.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class ReferansNumuneFiltre
    {
        public int? Id { get; set; }
        public List<int> Idler { get; set; }
        public bool? Aktif { get; set; }
        public NumuneTuru? NumuneTuru { get; set; }
        public int? MalzemeId { get; set; }
        public int? CariId { get; set; }

        public ReferansNumuneFiltre()
        {
            Idler = new List<int>();
        }

        public IQueryable<ReferansNumune> Uygula(IQueryable<ReferansNumune> query)
        {
            // Because this checks HasValue rather than > 0, an Id of 0 or a negative Id still adds
            // a condition. Setting both Id and Idler requires a row to match both.
            if (Id.HasValue)
            {
                query = query.Where(x => x.Id == Id);
            }

            if (Idler.Any())
            {
                query = query.Where(x => Idler.Contains(x.Id));
            }

            if (Aktif != null)
            {
                query = query.Where(x => x.Aktif == Aktif.Value);
            }

            if (NumuneTuru != null)
            {
                query = query.Where(x => x.NumuneTuru == NumuneTuru.Value);
            }

            if (MalzemeId != null)
            {
                query = query.Where(x => x.MalzemeId == MalzemeId.Value);
            }

            if (CariId != null)
            {
                query = query.Where(x => x.CariId == CariId.Value);
            }

            // The sort is applied even when no criterion is set, so callers get rows ordered by
            // Kod either way.
            return query.OrderBy(x => x.Kod);
        }
    }
}
