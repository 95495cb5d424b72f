/*
 * Builds a MamulBilesen query from optional criteria: an Id, an Id list, an exact code, a text
 * searched in both code and name, a name substring and an active flag. Set criteria are combined
 * with AND, and the query comes back unsorted.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class MamulBilesenFiltre
    {
        public int? Id { get; set; }
        public List<int> Idler { get; set; }
        public string Kod { get; set; }
        public string KodIceren { get; set; }
        public string Ad { get; set; }
        public bool? Aktif { get; set; }

        public IQueryable<MamulBilesen> Uygula(IQueryable<MamulBilesen> query)
        {
            if (Id.HasValue)
            {
                query = query.Where(x => x.Id == Id);
            }

            // Idler has no default, so a null list and an empty list both skip this condition.
            if (Idler != null && Idler.Count > 0)
            {
                query = query.Where(x => Idler.Contains(x.Id));
            }

            if (!string.IsNullOrWhiteSpace(Kod))
            {
                query = query.Where(x => x.Kod == Kod);
            }

            // A row passes if either Kod or Ad contains the text, so "12" matches code "A123" even
            // when the name lacks it. Blank or whitespace-only text is ignored here and in the
            // other string checks.
            if (!string.IsNullOrWhiteSpace(KodIceren))
            {
                query = query.Where(x => x.Kod.Contains(KodIceren) || x.Ad.Contains(KodIceren));
            }

            if (!string.IsNullOrWhiteSpace(Ad))
            {
                query = query.Where(x => x.Ad.Contains(Ad));
            }

            if (Aktif.HasValue)
            {
                query = query.Where(x => x.Aktif == Aktif);
            }

            return query;
        }
    }
}
