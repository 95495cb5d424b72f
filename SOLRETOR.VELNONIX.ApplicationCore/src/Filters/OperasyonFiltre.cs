/*
 * Narrows an Operasyon query by an optional Id, an Id list and a usage flag, ANDing the ones that
 * are set, and returns the query unsorted.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class OperasyonFiltre
    {
        public int? Id { get; set; }
        public List<int> Idler { get; set; } = new List<int>();
        public bool? Kullanimda { get; set; }
        public IQueryable<Operasyon> Uygula(IQueryable<Operasyon> query)
        {

            if (Id.HasValue)
            {
                query = query.Where(x => x.Id == Id);
            }

            if (Idler.Any())
            {
                query = query.Where(x => Idler.Contains(x.Id));
            }

            // Kullanimda is mapped onto the numeric Aktif column: true keeps rows with 1, false
            // keeps rows with 0.
            if (Kullanimda != null)
            {
                query = query.Where(x => x.Aktif == (Kullanimda.Value ? 1 : 0));
            }
            return query;
        }
    }
}
