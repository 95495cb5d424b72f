/*
 * Narrows a Makine query by an optional single Id, an Id list and an active flag, adding each set
 * criterion as an AND condition, and returns the result sorted by Id ascending.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class MakineFiltre
    {
        public int? Id { get; set; }
        public List<int> Idler { get; set; } = new List<int>();
        public bool? Aktif { get; set; }
        public IQueryable<Makine> Uygula(IQueryable<Makine> query)
        {
            if (Id.HasValue)
            {
                query = query.Where(x => x.Id == Id);
            }
            // The default empty Idler list adds no condition; it does not mean "match nothing".
            if (Idler.Any())
            {
                query = query.Where(x => Idler.Contains(x.Id));
            }
            if (Aktif.HasValue)
            {
                query = query.Where(x => x.Aktif == Aktif.Value);
            }
            return query.OrderBy(x => x.Id);
        }
    }
}
