/*
 * Loads the machines of a recipe route plan together with their equipment, and reconciles a plan's
 * machines with an incoming list. TopluEkleGuncelleSil only sets Entity Framework entry states
 * (Added, Modified or Deleted) on machines and their equipment, so rows change only when the
 * context is saved. Machines are matched by Id: 0 means new, a positive Id means existing, and
 * stored machines whose Id is missing from the list are deleted together with their equipment.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class ReceteRotaPlaniMakineDb : Repository<ReceteRotaPlaniMakine>
    {
        public ReceteRotaPlaniMakineDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<ReceteRotaPlaniMakine> Listele()
        {
            return DbContext.ReceteRotaPlaniMakineler.Include(x => x.Ekipmanlar).ToList();
        }

        public List<ReceteRotaPlaniMakine> ReceteRotaPlaniIdIleBul(int receteRotaPlaniId)
        {
            return DbContext.ReceteRotaPlaniMakineler.Include(x => x.Ekipmanlar).Where(x => x.ReceteRotaPlaniId == receteRotaPlaniId).ToList();
        }

        public void TopluEkleGuncelleSil(int receteRotaPlaniId, List<ReceteRotaPlaniMakine> makineler)
        {
            // The stored list is loaded with its equipment included, which later lets each deleted
            // machine reach its equipment through sil.Ekipmanlar.
            var mevcutListe = ReceteRotaPlaniIdIleBul(receteRotaPlaniId);
            var eklenecekler = makineler.Where(x => x.Id == 0).ToList();
            var guncellenecekler = makineler.Where(x => x.Id > 0).ToList();
            var silinecekler = mevcutListe.Where(x => makineler.Any(y => y.Id == x.Id) == false).ToList();

            foreach (var item in eklenecekler)
            {
                DbContext.Entry(item).State = Microsoft.EntityFrameworkCore.EntityState.Added;
                // A new machine's equipment is marked Added as well, so its rows are inserted
                // along with the machine.
                foreach (var ekipman in item.Ekipmanlar)
                {
                    DbContext.Entry(ekipman).State = Microsoft.EntityFrameworkCore.EntityState.Added;
                }
            }

            foreach (var makine in guncellenecekler)
            {
                // DurumAta drops a stored copy loaded above, so a detached incoming machine can be
                // attached for update.
                DurumAta(makine, Microsoft.EntityFrameworkCore.EntityState.Modified, x => x.Id);
                // Equipment is read from its own set rather than from the machine, and the same Id
                // rules apply one level down: 0 is added, a positive Id is modified, and stored
                // equipment missing from the list is deleted.
                var mevcutEkipmanlar = DbContext.ReceteRotaPlaniMakineEkipmanlar.Where(x => x.ReceteRotaPlaniMakineId == makine.Id).ToList();
                var eklenecekEkipmanlar = makine.Ekipmanlar.Where(x => x.Id == 0).ToList();
                var guncellenecekEkipmanlar = makine.Ekipmanlar.Where(x => x.Id > 0).ToList();
                var silinecekEkipmanlar = mevcutEkipmanlar.Where(x => makine.Ekipmanlar.Any(y => y.Id == x.Id) == false).ToList();

                guncellenecekEkipmanlar.ForEach(x => DurumAta(x, Microsoft.EntityFrameworkCore.EntityState.Modified, y => y.Id));
                eklenecekEkipmanlar.ForEach(x => DbContext.Entry(x).State = Microsoft.EntityFrameworkCore.EntityState.Added);
                silinecekEkipmanlar.ForEach(x => DbContext.Entry(x).State = Microsoft.EntityFrameworkCore.EntityState.Deleted);
            }

            foreach (var sil in silinecekler)
            {
                DbContext.Entry(sil).State = Microsoft.EntityFrameworkCore.EntityState.Deleted;
                foreach (var ekipman in sil.Ekipmanlar)
                {
                    DbContext.Entry(ekipman).State = Microsoft.EntityFrameworkCore.EntityState.Deleted;
                }
            }
        }
    }
}
