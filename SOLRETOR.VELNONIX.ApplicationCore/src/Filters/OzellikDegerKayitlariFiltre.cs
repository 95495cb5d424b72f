/*
 * Narrows OzellikDegerKayitlari rows by module, type, record ids, property set and operation,
 * ANDing each criterion that is set, and returns them unsorted. A single-value criterion and a
 * list criterion on the same column can both apply, in which case a row must satisfy both.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class OzellikDegerKayitlariFiltre
    {
        public OzellikModul? Modul { get; set; }
        public OzellikTurModul? Tur { get; set; }
        public int KayitId { get; set; }
        public int? ModulKayitId { get; set; }
        public int? OzellikSetiId { get; set; }
        public int? OperasyonId { get; set; }
        public List<int> KayitIdleri { get; set; }
        public List<int> ModulKayitIdleri { get; set; }
        public IQueryable<OzellikDegerKayitlari> Uygula(IQueryable<OzellikDegerKayitlari> query)
        {

            if (Modul.HasValue)
            {
                query = query.Where(x => x.Modul == Modul);
            }

            if (Tur.HasValue)
            {
                query = query.Where(x => x.Tur == Tur);
            }

            // KayitId is not nullable, so its default of 0 means no filter on this column. A
            // record whose KayitId is 0 therefore cannot be selected through this property.
            if (KayitId != 0)
            {
                query = query.Where(x => x.KayitId == KayitId);
            }

            if (ModulKayitId != null)
            {
                query = query.Where(x => x.ModulKayitId == ModulKayitId);
            }

            if (OzellikSetiId.HasValue)
            {
                query = query.Where(x => x.OzellikSetId == OzellikSetiId);
            }

            if (OperasyonId.HasValue)
            {
                query = query.Where(x => x.OperasyonId == OperasyonId);
            }

            // These lists have no default and are checked only for null. A non-null empty list
            // therefore keeps no rows, unlike the empty-list handling in the other filters shown.
            if (KayitIdleri != null)
            {
                query = query.Where(x => KayitIdleri.Contains(x.KayitId));
            }

            if (ModulKayitIdleri != null)
            {
                query = query.Where(x => ModulKayitIdleri.Contains(x.ModulKayitId));
            }

            return query;
        }
    }
}
