/*
 * Reconciles a user's KullaniciYetkiTeklif rows with a desired list. KullaniciIdIleBul fetches the
 * stored rows without related data, and EkleSil diffs them against the list and queues adds and
 * removes on the shared DbContext. The caller has to save the context for anything to be written.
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
    public class KullaniciYetkiTeklifDb : Repository<KullaniciYetkiTeklif>
    {
        public KullaniciYetkiTeklifDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory) { }
        public List<KullaniciYetkiTeklif> KullaniciIdIleBul(int kullaniciId) 
        {
            return DbContext.KullaniciYetkiTeklif.Where(x => x.KullaniciId == kullaniciId).ToList();
        }
        public void EkleSil(int kullaniciId, List<KullaniciYetkiTeklif> liste)
        {
            List<KullaniciYetkiTeklif> mevcutListe = KullaniciIdIleBul(kullaniciId);

            // A row counts as present only when both KullaniciId and YetkiOzelKodId match. An
            // incoming entry carrying another user's KullaniciId therefore never matches and is
            // always added.
            List<KullaniciYetkiTeklif> eklenicekListe =
                liste.Where(x => !mevcutListe.Any(y => y.KullaniciId == x.KullaniciId && y.YetkiOzelKodId == x.YetkiOzelKodId)).ToList();

            // Stored rows with no matching pair in liste are removed, so an empty liste clears all
            // of the user's rows.
            List<KullaniciYetkiTeklif> silinicekListe =
                mevcutListe.Where(x => !liste.Any(y => y.KullaniciId == x.KullaniciId && y.YetkiOzelKodId == x.YetkiOzelKodId)).ToList();

            eklenicekListe.ForEach(x => DbContext.Add(x));
            silinicekListe.ForEach(x => DbContext.Remove(x));
        }
    }
}
