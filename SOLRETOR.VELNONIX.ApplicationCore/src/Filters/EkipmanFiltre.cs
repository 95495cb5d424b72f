/*
 * Narrows an IQueryable of Ekipman rows by Id, by an Id list, by active state and by Tur, each
 * applied only when set, and always returns the rows sorted by Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class EkipmanFiltre
    {
        public Int32? Id { get; set; }

        public List<Int32> Idler { get; set; }

        public Boolean? Aktif { get; set; }

        public EkipmanTuru? Tur { get; set; }

        public EkipmanFiltre()
        {
            Idler = new List<Int32>();
        }

        public IQueryable<Ekipman> Uygula(IQueryable<Ekipman> query)
        {
            if (Id.HasValue)
            {
                query = query.Where(x => x.Id == Id);
            }
            if (Idler.Any())
            {
                query = query.Where(x => Idler.Contains(x.Id));
            }
            // Because Aktif is nullable, null keeps both active and inactive rows, while true or
            // false keeps only rows in that state.
            if (Aktif.HasValue)
            {
                query = query.Where(x => x.Aktif == Aktif.Value);
            }
            if (Tur.HasValue)
            {
                query = query.Where(x => x.Tur == Tur.Value);
            }
            return query.OrderBy(x => x.Id);
        }
    }
}
