/*
 * Narrows SarfOperasyonTanim rows by optional KayitId, SarfErpId and OperasyonId, combining the
 * set ones with AND and leaving the order untouched.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class SarfOperasyonTanimFiltre
    {
        public int? KayitId { get; set; }
        public int? SarfErpId { get; set; }
        public int? OperasyonId { get; set; }

        public IQueryable<SarfOperasyonTanim> Uygula(IQueryable<SarfOperasyonTanim> query)
        {
            // These checks use != null rather than > 0, so an id of 0 still filters and keeps only
            // rows whose id is 0.
            if (KayitId != null)
            {
                query = query.Where(x => x.KayitId == KayitId);
            }
            if (SarfErpId != null)
            {
                query = query.Where(x => x.SarfErpId == SarfErpId);
            }
            if (OperasyonId != null)
            {
                query = query.Where(x => x.OperasyonId == OperasyonId);
            }           
            return query;
        }
    }
}
