/*
 * Narrows a UretimMamulBilesen query by owning mamul id(s), by parent component, or to root
 * components only. There is no constructor, so UretimMamulIdleri may be null, and that case is
 * checked before use.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class UretimMamulBilesenFiltre
    {
        public int? UretimMamulId { get; set; }

        public List<int> UretimMamulIdleri { get; set; }

        public int? UstBilesenId { get; set; }

        public bool? KokBilesenler { get; set; }
   
        public IQueryable<UretimMamulBilesen> Uygula(IQueryable<UretimMamulBilesen> query)
        {
            if (this.UretimMamulId != null)
                query = query.Where(x => x.UretimMamulId == this.UretimMamulId);

            if (this.UretimMamulIdleri != null && this.UretimMamulIdleri.Count > 0)
                query = query.Where(x => this.UretimMamulIdleri.Contains(x.UretimMamulId));

            if (this.UstBilesenId != null)
                query = query.Where(x => x.UstBilesenId == this.UstBilesenId);

            // Only true restricts the query to rows without a parent, while false or null add
            // nothing. Combined with a set UstBilesenId, no row can meet both conditions.
            if (this.KokBilesenler == true)
                query = query.Where(x => x.UstBilesenId == null);

            return query;
        }
    }
}
