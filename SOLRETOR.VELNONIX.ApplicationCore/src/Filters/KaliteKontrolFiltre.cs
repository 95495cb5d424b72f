/*
 * Filters process quality-control forms by a single id, a list of ids and the active flag. Each
 * set criterion adds a Where clause, and an untouched filter returns the query unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class KaliteKontrolFiltre
    {
        public Nullable<int> Id { get; set; }
        public List<int> Idler { get; set; }
        public Nullable<bool> Aktif { get; set; }
        public KaliteKontrolFiltre()
        {
            Idler = new List<int>();
        }
        public IQueryable<Models.ProsesKaliteKontrolFormu> Uygula(IQueryable<Models.ProsesKaliteKontrolFormu> query)
        {
            if (Id.HasValue)
            {
                // When both Id and Idler are given, a form must satisfy both. For example, Id = 3
                // with Idler = [4] returns nothing.
                query = query.Where(x => x.Id == Id);
            }
            if (Idler.Any())
            {
                query = query.Where(x => Idler.Contains(x.Id));
            }
            if (Aktif.HasValue)
            {
                query = query.Where(x => x.Aktif == Aktif.Value);
            }

            return query;
        }
    }
    
}
