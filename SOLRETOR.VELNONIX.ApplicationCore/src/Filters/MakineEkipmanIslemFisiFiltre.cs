/*
 * Narrows a query of MakineEkipmanIslemFisi rows by whichever of its four optional keys are set,
 * joining them with AND. Keys left unset add no condition, so an empty filter returns the input
 * query unchanged. No ordering is applied.
 */
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class MakineEkipmanIslemFisiFiltre
    {
        public int? Id { get; set; }
        public int? MakinenId { get; set; }
        public int? EkipmanId { get; set; }
        public int? FisNo { get; set; }

        public IQueryable<MakineEkipmanIslemFisi> Uygula(IQueryable<MakineEkipmanIslemFisi> query)
        {
            // The lambdas capture this filter's properties, so their values are read when the
            // query runs, not when Uygula is called.
            if (Id.HasValue)
            {
                query = query.Where(x => x.Id == Id);
            }
            if (MakinenId.HasValue)
            {
                query = query.Where(x => x.MakineId == MakinenId);
            }
            if (EkipmanId.HasValue)
            {
                query = query.Where(x => x.EkipmanId == EkipmanId);
            }
            if (FisNo.HasValue)
            {
                query = query.Where(x => x.FisNo == FisNo);
            }

            return query;
        }
    }
}
