/*
 * Narrows a Masraf query by an optional Id, Id list, group, active flag, code and expense type,
 * combining the set criteria with AND, and sorts the result by Id ascending.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class MasrafFiltre
    {
        public int? Id { get; set; }
        public List<int> Idleri { get; set; } = new List<int>();
        public int? MasrafGrubuId { get; set; }
        public bool? Aktif { get; set; }
        public string Kod { get; set; }
        public MasrafTipi? MasrafTipi { get; set; }
        public IQueryable<Masraf> Uygula(IQueryable<Masraf> query)
        {
            if (Id.HasValue)
            {
                query = query.Where(x => x.Id == Id);
            }
            if (Idleri.Any())
            {
                query = query.Where(x => Idleri.Contains(x.Id));
            }

            // When MasrafGrubuId has a value, only expenses in that group are kept.
            if (MasrafGrubuId.HasValue)
            {
                query = query.Where(x => x.MasrafGrubuId == MasrafGrubuId);
            }
            // Aktif on the row is compared as a number. True selects rows with 1, false selects
            // rows with 0, and null skips the check.
            if (Aktif != null)
            {
                query = query.Where(x => x.Aktif == (Aktif == true ? 1 : 0));
            }
            if (!string.IsNullOrWhiteSpace(Kod))
            {
                // Both sides are upper-cased, so the code match ignores letter case: "abc" matches
                // a stored "ABC". Blank input is ignored.
                query = query.Where(x => x.Kod.ToUpper() == Kod.ToUpper());
            }
            if (MasrafTipi != null)
            {
                query = query.Where(x => x.MasrafTipi == MasrafTipi);
            }

            return query.OrderBy(x => x.Id);
        }
    }
}
