/*
 * Filters Sertifika rows by id, id list and the Aktif flag, combining the set criteria with AND,
 * and always returns them sorted by Kod.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class SertifikaFiltre
    {
        public int? Id { get; set; }
        public List<int> Idler { get; set; }
        public bool? Aktif { get; set; }

        public SertifikaFiltre()
        {
            Idler = new List<int>();
        }

        public IQueryable<Sertifika> Uygula(IQueryable<Sertifika> query)
        {
            // HasValue applies the id filter even for 0. Setting both Id and Idler requires a row
            // to match both.
            if (Id.HasValue)
            {
                query = query.Where(x => x.Id == Id);
            }

            if (Idler.Any())
            {
                query = query.Where(x => Idler.Contains(x.Id));
            }

            if (Aktif != null)
            {
                query = query.Where(x => x.Aktif == Aktif.Value);
            }

            return query.OrderBy(x => x.Kod);
        }
    }
}
