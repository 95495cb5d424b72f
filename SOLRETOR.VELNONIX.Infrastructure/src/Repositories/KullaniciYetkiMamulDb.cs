/*
 * Synchronises a user's KullaniciYetkiMamul rows with a wanted list. EkleSil reads the stored rows
 * through KullaniciIdIleBul, then stages an Add for each new AlanYetkiId and a Remove for each
 * AlanYetkiId that has dropped out. Unlike the other EkleSil methods, rows here are matched on
 * AlanYetkiId alone, and nothing is saved.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class KullaniciYetkiMamulDb : Repository<KullaniciYetkiMamul>
    {
        public KullaniciYetkiMamulDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<KullaniciYetkiMamul> KullaniciIdIleBul(int kullaniciId)
        {
            // Include loads the related AlanYetki entity together with each row.
            return DbContext.KullaniciYetkiMamul.Include(x=>x.AlanYetki).Where(x => x.KullaniciId == kullaniciId).ToList();
        }

        public void EkleSil(int kullaniciId, List<KullaniciYetkiMamul> liste)
        {
            var mevcutListe = KullaniciIdIleBul(kullaniciId);

            // Only AlanYetkiId is compared, so a wanted item whose AlanYetkiId is already stored
            // is skipped, whatever its KullaniciId. For example, stored 1,2 with wanted 2,3 adds 3
            // and removes 1.
            var ekleListe = liste.Where(x => !mevcutListe.Any(y => y.AlanYetkiId == x.AlanYetkiId)).ToList();
            var silListe = mevcutListe.Where(x => !liste.Any(y => y.AlanYetkiId == x.AlanYetkiId)).ToList();
            ekleListe.ForEach(x => DbContext.Add(x));
            silListe.ForEach(x => DbContext.Remove(x));
        }
    }
}
