/*
 * Brings a user's stored KullaniciYetkiOzellik rows in line with a wanted list. KullaniciIdIleBul
 * loads the user's current rows, and EkleSil compares them with the list and stages additions and
 * removals on the shared DbContext without saving, so the caller must save the context afterwards.
 */
using Microsoft.Extensions.Logging;
using Microsoft.EntityFrameworkCore;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;
namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class KullaniciYetkiOzellikDb : Repository<KullaniciYetkiOzellik>
    {
        public KullaniciYetkiOzellikDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory) { }
        public List<KullaniciYetkiOzellik> KullaniciIdIleBul(int kullaniciId) 
        {
            return DbContext.KullaniciYetkiOzellik.Where(x => x.KullaniciId == kullaniciId).ToList();
        }
        public void EkleSil(int kullaniciId, List<KullaniciYetkiOzellik> liste)
        {
            List<KullaniciYetkiOzellik> mevcutListe = KullaniciIdIleBul(kullaniciId);

            // Rows match on KullaniciId plus YetkiOzelKodId. For example, stored codes {1,2}
            // against incoming {2,3} stage 3 for adding and 1 for removal, and an empty list
            // removes every stored row.
            List<KullaniciYetkiOzellik> eklenicekListe =
                liste.Where(x => !mevcutListe.Any(y => y.KullaniciId == x.KullaniciId && y.YetkiOzelKodId == x.YetkiOzelKodId)).ToList();

            List<KullaniciYetkiOzellik> silinicekListe =
                mevcutListe.Where(x => !liste.Any(y => y.KullaniciId == x.KullaniciId && y.YetkiOzelKodId == x.YetkiOzelKodId)).ToList();

            eklenicekListe.ForEach(x => DbContext.Add(x));
            silinicekListe.ForEach(x => DbContext.Remove(x));
        }
    }
}
