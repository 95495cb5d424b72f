/*
 * Narrows a ReceteMamulBilesen query by each criterion that is set, combines them with AND and
 * leaves the order to the caller.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class ReceteMamulBilesenFiltre
    {
        public int? ReceteMamulId { get; set; }
        public List<int> ReceteMamulIdleri { get; set; }
        public int? UstBilesenId { get; set; }
        public bool? KokBilesenler { get; set; }
        public IQueryable<ReceteMamulBilesen> Uygula(IQueryable<ReceteMamulBilesen> query)
        {
            if (ReceteMamulId.HasValue)
            {
                query = query.Where(x => x.ReceteMamulId == ReceteMamulId);
            }
            // The class does not create ReceteMamulIdleri, so null is checked here, and a null or
            // empty list adds no filter.
            if (ReceteMamulIdleri != null && ReceteMamulIdleri.Count > 0)
            {
                query = query.Where(x => ReceteMamulIdleri.Contains(x.ReceteMamulId));
            }
            if (UstBilesenId.HasValue)
            {
                query = query.Where(x => x.UstBilesenId == UstBilesenId);
            }
            // Null counts as false, and only true keeps rows whose UstBilesenId is null. If
            // UstBilesenId is also set to a value, no row can match both conditions.
            if ((KokBilesenler ?? false) == true)
            {
                query = query.Where(x => x.UstBilesenId == null);
            }
            return query;
        }
    }
}
