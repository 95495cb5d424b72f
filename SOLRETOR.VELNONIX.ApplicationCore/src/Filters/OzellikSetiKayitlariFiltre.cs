/*
 * Narrows OzellikSetiKayitlari rows by module, type, record id, module record id and property set
 * id. Each criterion is optional: a set value adds an AND condition and an unset one adds none. An
 * empty filter therefore returns the input query unchanged and unsorted.
 */
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class OzellikSetiKayitlariFiltre
    {
        public OzellikModul? Modul { get; set; }
        public OzellikTurModul? Tur { get; set; }
        public int? KayitId { get; set; }
        public int? ModulKayitId { get; set; }
        public int? OzellikSetiId { get; set; }
        public IQueryable<OzellikSetiKayitlari> Uygula(IQueryable<OzellikSetiKayitlari> query)
        {

            if (Modul.HasValue)
            {
                query = query.Where(x => x.Modul == Modul);
            }

            if (Tur.HasValue)
            {
                query = query.Where(x => x.Tur == Tur);
            }

            // Unlike the non-nullable KayitId in OzellikDegerKayitlariFiltre, only null disables
            // this condition here, so 0 is a real value to match.
            if (KayitId != null)
            {
                query = query.Where(x => x.KayitId == KayitId);
            }

            if (ModulKayitId != null)
            {
                query = query.Where(x => x.ModulKayitId == ModulKayitId);
            }

            if (OzellikSetiId != null)
            {
                query = query.Where(x => x.OzellikSetiId == OzellikSetiId);
            }

            return query;
        }
    }
}
