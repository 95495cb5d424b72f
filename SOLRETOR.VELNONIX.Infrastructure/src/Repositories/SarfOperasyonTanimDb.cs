/*
 * Reads and synchronises SarfOperasyonTanim rows, which are always scoped by a Tur value and, when
 * listed or synchronised, also by a KayitId. Bul narrows the rows by Tur, lets the filter add its
 * own conditions, and sorts by OperasyonId. TopluEkleGuncelleSil compares the stored rows with an
 * incoming list, matching on the (SarfErpId, OperasyonId) pair, and passes each row to the base
 * Ekle or Sil.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class SarfOperasyonTanimDb : Repository<SarfOperasyonTanim>
    {
        public SarfOperasyonTanimDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory) { }

        public List<SarfOperasyonTanim> Bul(SarfOperasyonTanimTur tur, SarfOperasyonTanimFiltre filtre)
        {
            IQueryable<SarfOperasyonTanim> query = DbContext.SarfOperasyonTanim.Where(x => x.Tur == tur);
            return filtre.Uygula(query).OrderBy(x => x.OperasyonId).ToList();
        }

        public List<SarfOperasyonTanim> Listele(SarfOperasyonTanimTur tur, int kayitId)
        {
            return DbContext.SarfOperasyonTanim.Where(x => x.Tur == tur && x.KayitId == kayitId).ToList();
        }

        public void TopluEkleGuncelleSil(SarfOperasyonTanimTur tur, int kayitId, List<SarfOperasyonTanim> yeniListe)
        {
            var mevcutListe = DbContext.SarfOperasyonTanim.Where(x => x.Tur == tur && x.KayitId == kayitId).ToList();

            // Rows are matched only on the pair of SarfErpId and OperasyonId. A row found in both
            // lists gets no call at all, so changes to its other fields are not applied.
            var eklenecekler = yeniListe
                .Where(y => !mevcutListe.Any(m => m.SarfErpId == y.SarfErpId && m.OperasyonId == y.OperasyonId))
                .ToList();

            var silinecekler = mevcutListe
                .Where(m => !yeniListe.Any(y => y.SarfErpId == m.SarfErpId && y.OperasyonId == m.OperasyonId))
                .ToList();

            // Duplicate pairs in the incoming list are collapsed so that only the first one is
            // added. For example, two entries with SarfErpId 5 and OperasyonId 7 produce a single
            // Ekle.
            eklenecekler
                .GroupBy(x => new { x.SarfErpId, x.OperasyonId })
                .Select(y => y.First())
                .ToList()
                .ForEach(Ekle);
                
            silinecekler.ForEach(Sil);
        }
    }
}
