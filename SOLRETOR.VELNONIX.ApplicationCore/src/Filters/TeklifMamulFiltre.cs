/*
 * Narrows a TeklifMamul query by one Id and/or a list of Idler. Each criterion that is set adds
 * its own Where clause, so all of them must hold, and unset criteria add nothing.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class TeklifMamulFiltre
    {
        public int? Id { get; set; }
        public List<int> Idler { get; set; }

        public TeklifMamulFiltre()
        {
            this.Idler = new List<int>();
        }

        public IQueryable<TeklifMamul> Uygula(IQueryable<TeklifMamul> query)
        {
            if (this.Id.HasValue)
                query = query.Where(x => x.Id == this.Id);

            // An empty list means no restriction by id, not "match nothing".
            if (this.Idler.Any())
                query = query.Where(x => this.Idler.Contains(x.Id));

            return query;
        }
    }
}
