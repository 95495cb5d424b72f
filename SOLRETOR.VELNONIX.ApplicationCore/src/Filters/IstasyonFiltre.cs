/*
 * Filters a station query by a single id, a list of ids and usage state. Each criterion applies
 * only when set, and the set criteria intersect.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class IstasyonFiltre
    {
        public Nullable<int> Id { get; set; }
        public List<int> Idler { get; set; }
        public Nullable<bool> Kullanimda { get; set; }
        public IstasyonFiltre()
        {
            Idler = new List<int>();
        }
        public IQueryable<Models.Istasyon> Uygula(IQueryable<Models.Istasyon> query)
        {
            if (Id.HasValue)
            {
                query = query.Where(x => x.Id == Id);
            }
            if (Idler.Any())
            {
                query = query.Where(x => Idler.Contains(x.Id));
            }
            if (Kullanimda.HasValue)
            {
                // Kullanimda is stored as an int: true selects rows with 1 and false selects rows
                // with 0. Rows holding any other number match neither choice.
                query = query.Where(x => x.Kullanimda == (Kullanimda.Value ? 1 : 0));
            }

            return query;
        }
    }
    
}
