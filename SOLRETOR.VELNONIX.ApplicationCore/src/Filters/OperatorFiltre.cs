/*
 * Narrows an Operator query keyed by No rather than Id. It filters by a single No, a list of Nos
 * and an active flag, ANDing each one that is set, and sorts the result by No ascending.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class OperatorFiltre
    {
        public int? No { get; set; }
        public List<int> Nolar { get; set; } = new List<int>();

        public bool? Aktif { get; set; }
        public IQueryable<Operator> Uygula(IQueryable<Operator> query)
        {
            if (No.HasValue)
            {
                query = query.Where(x => x.No == No);
            }

            // The default empty Nolar list adds no condition.
            if (Nolar.Any())
            {
                query = query.Where(x => Nolar.Contains(x.No));
            }

            if (Aktif.HasValue)
            {
                query = query.Where(x => x.Aktif == Aktif.Value);
            }

            return query.OrderBy(x => x.No);
        }
    }
}
