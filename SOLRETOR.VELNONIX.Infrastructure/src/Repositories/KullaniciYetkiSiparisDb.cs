/*
 * Reconciles a user's KullaniciYetkiSiparis rows with a desired list, using AlanYetkiId as the
 * only match key. EkleSil reads what is stored via KullaniciIdIleBul, then queues inserts for
 * entries not yet stored and deletes for stored rows absent from the list. The DbContext is not
 * saved here.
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
    public class KullaniciYetkiSiparisDb : Repository<KullaniciYetkiSiparis>
    {
        public KullaniciYetkiSiparisDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory) { }

        public List<KullaniciYetkiSiparis> KullaniciIdIleBul(int kullaniciId)
        {
            // Each returned row comes with its AlanYetki navigation filled in by Include.
            return DbContext.KullaniciYetkiSiparis
                .Include(x => x.AlanYetki)
                .Where(x => x.KullaniciId == kullaniciId).ToList();
        }


        public void EkleSil(int kullaniciId, List<KullaniciYetkiSiparis> liste)
        {
            List<KullaniciYetkiSiparis> mevcutListe = KullaniciIdIleBul(kullaniciId);

            List<KullaniciYetkiSiparis> eklenicekListe =
                 liste.Where(x => !mevcutListe.Any(y => y.AlanYetkiId == x.AlanYetkiId)).ToList();

            // Stored rows whose AlanYetkiId is no longer in liste are removed. For example, stored
            // {4,5} with incoming {5} removes 4 and adds nothing, and an empty liste removes all
            // of them.
            List<KullaniciYetkiSiparis> silinicekListe =
                 mevcutListe.Where(x => !liste.Any(y => y.AlanYetkiId == x.AlanYetkiId)).ToList();

            eklenicekListe.ForEach(x => DbContext.Add(x));
            silinicekListe.ForEach(x => DbContext.Remove(x));

        }
    }
}
