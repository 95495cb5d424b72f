/*
 * Narrows a TeklifSarf query by Id, by a list of Idler and by a list of TeklifIdler. Each
 * criterion that is set is chained as an AND condition, and null or empty criteria are skipped.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class TeklifSarfFiltre
    {
        public int? Id { get; set; }
        public List<int> Idler { get; set; }
        public List<int> TeklifIdler { get; set; }

        public TeklifSarfFiltre()
        {
            this.Idler = new List<int>();
            this.TeklifIdler = new List<int>();
        }

        public IQueryable<TeklifSarf> Uygula(IQueryable<TeklifSarf> query)
        {
            if (this.Id.HasValue)
                query = query.Where(x => x.Id == this.Id);

            if (this.Idler.Any())
                query = query.Where(x => this.Idler.Contains(x.Id));

            // A row whose TeklifId is null is compared as 0, so it passes only if 0 is in
            // TeklifIdler.
            if (this.TeklifIdler.Any())
                query = query.Where(x => this.TeklifIdler.Contains(x.TeklifId??0));

            return query;
        }
    }
}
