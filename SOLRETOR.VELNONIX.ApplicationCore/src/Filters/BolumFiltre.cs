/*
 * Narrows an IQueryable of Bolum rows by Id, by an Id list and by active state, each applied only
 * when set, and always returns the rows sorted by Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class BolumFiltre
    {
        public Int32? Id { get; set; }

        public List<Int32> Idler { get; set; }

        public Boolean? Aktif { get; set; }

        public BolumFiltre()
        {
            Idler = new List<Int32>();
        }

        public IQueryable<Bolum> Uygula(IQueryable<Bolum> query)
        {
            if (Id.HasValue)
            {
                query = query.Where(x => x.Id == Id);
            }
            // When Id and Idler are both set, both conditions apply, so a row is kept only if it
            // has that Id and that Id is also in the list.
            if (Idler.Any())
            {
                query = query.Where(x => Idler.Contains(x.Id));
            }
            if (Aktif.HasValue)
            {
                query = query.Where(x => x.Aktif == Aktif.Value);
            }
            return query.OrderBy(x => x.Id);
        }
    }
}
