/*
 * Narrows a MAKEKIPHAREKET query by whichever of the four optional criteria are set. Each set
 * value adds one equality Where, so the criteria combine with AND, and with none set the query
 * comes back unchanged.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class MakineEkipmanHareketFiltre
    {
        public int? Id { get; set; }
        public int? MakinenId { get; set; }
        public int? EkipmanId { get; set; }
        public int? FisNo { get; set; }

        /// <summary>
        /// The lambdas read the properties through this, so the values are taken when the query is
        /// translated or run, not when Uygula is called.
        /// </summary>
        public IQueryable<MAKEKIPHAREKET> Uygula(IQueryable<MAKEKIPHAREKET> query)
        {
            if (Id.HasValue)
            {
                query = query.Where(x => x.ID == this.Id);
            }

            if (MakinenId.HasValue)
            {
                query = query.Where(x => x.MAKID == this.MakinenId);
            }

            if (EkipmanId.HasValue)
            {
                query = query.Where(x => x.EKIPID == this.EkipmanId);
            }

            if (FisNo.HasValue)
            {
                query = query.Where(x => x.FISNO == this.FisNo);
            }

            return query;
        }
    }
}
