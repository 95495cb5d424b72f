/*
 * Narrows an OzellikSet query by an optional Id, an Id list and an active flag, ANDing the ones
 * that are set, and sorts the result by Id ascending.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class OzellikSetFiltre
    {
        public int? Id { get; set; }
        public List<int> Idler { get; set; } = new List<int>();
        public bool? Aktif { get; set; }
        public IQueryable<OzellikSet> Uygula(IQueryable<OzellikSet> query)
        {
            if (Id.HasValue)
            {
                query = query.Where(x => x.Id == Id);
            }

            // The default empty Idler list adds no condition.
            if (Idler.Any())
            {
                query = query.Where(x => Idler.Contains(x.Id));
            }
            // A null Aktif skips the check; true or false keeps only rows with that value.
            if (Aktif != null)
            {
                query = query.Where(x => x.Aktif == Aktif.Value);
            }
            return query.OrderBy(x => x.Id);
        }

    }
}
