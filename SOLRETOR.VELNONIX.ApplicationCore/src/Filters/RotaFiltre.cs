/*
 * Filters Rota rows by id, id list and the Kullanimda flag, ANDing the set criteria, and returns
 * them ordered by Id.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class RotaFiltre
    {
        public int? Id { get; set; }
        public List<int> Idler { get; set; }
        public bool? Kullanimda { get; set; }
        public RotaFiltre()
        {
            Idler = new List<int>();
        }
        public IQueryable<Rota> Uygula(IQueryable<Rota> query)
        {
            if (Id.HasValue)
            {
                query = query.Where(x => x.Id == Id);
            }
            if (Idler.Any())
            {
                query = query.Where(x => Idler.Contains(x.Id));
            }
            if (Kullanimda != null)
            {
                // Kullanimda is compared as a byte, so true becomes 1 and false becomes 0. A
                // stored value other than 0 or 1 matches neither.
                query = query.Where(x => x.Kullanimda == (Kullanimda.Value ? (byte)1 : (byte)0));
            }
            return query.OrderBy(x => x.Id);
        }
    }
}
