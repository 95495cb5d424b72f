/*
 * Reads EkipmanTakim links between equipment and takim records, listed by either side, and brings
 * the stored links of one equipment in line with a new set.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class EkipmanTakimlarDb : Repository<EkipmanTakim>
    {
        public EkipmanTakimlarDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<EkipmanTakim> Listele()
        {
            return DbContext.EkipmanTakimlari.ToList();
        }

        public List<EkipmanTakim> EkipmanIdIleBul(int ekipmanId)
        {
            return DbContext.EkipmanTakimlari.Where(x => x.EkipmanId == ekipmanId).OrderBy(x => x.TakimId).ToList();
        }

        public List<EkipmanTakim> TakimIdIleBul(int takimId)
        {
            return DbContext.EkipmanTakimlari.Where(x => x.TakimId == takimId).OrderBy(x => x.TakimId).ToList();
        }

        public void TopluEkleGuncelleSil(Ekipman ekipman, List<EkipmanTakim> ekipmanTakim)
        {

            // An equipment whose Id is 0 or less has no stored links yet, so every incoming link
            // is added and none is deleted.
            var mevcutKayitlar = ekipman.Id > 0 ? EkipmanIdIleBul(ekipman.Id) : new List<EkipmanTakim>();

            var eklenecekler = ekipmanTakim.Where(m => !mevcutKayitlar.Any(x => x.TakimId == m.TakimId)).ToList();
            // Links are matched by TakimId only, and a link present in both lists is left as it
            // is; for example, stored 1,2 and incoming 2,3 add 3 and delete 1.
            var silinecekler = mevcutKayitlar.Where(m => !ekipmanTakim.Any(x => x.TakimId == m.TakimId)).ToList();

            eklenecekler.ForEach(x => Ekle(x));
            silinecekler.ForEach(x => Sil(x));
        }
    }
}
