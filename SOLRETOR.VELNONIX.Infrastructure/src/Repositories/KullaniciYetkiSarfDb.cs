/*
 * Brings a user's stored KullaniciYetkiSarf rows in line with a wanted list, matching rows by
 * AlanYetkiId alone. EkleSil loads the current rows through KullaniciIdIleBul and stages new ones
 * for adding and missing ones for removal on the shared DbContext. Saving is left to the caller.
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
    public class KullaniciYetkiSarfDb : Repository<KullaniciYetkiSarf>
    {
        public KullaniciYetkiSarfDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory) { }

        public List<KullaniciYetkiSarf> KullaniciIdIleBul(int kullaniciId)
        {
            // Include loads each row's AlanYetki along with it, and ToList runs the query at once.
            return DbContext.KullaniciYetkiSarf
                .Include(x => x.AlanYetki)
                .Where(x => x.KullaniciId == kullaniciId).ToList();
        }


        public void EkleSil(int kullaniciId, List<KullaniciYetkiSarf> liste)
        {
            List<KullaniciYetkiSarf> mevcutListe = KullaniciIdIleBul(kullaniciId);

            // The incoming KullaniciId is never compared here. Two incoming entries with the same
            // new AlanYetkiId both pass this filter and are both staged.
            List<KullaniciYetkiSarf> eklenicekListe =
                 liste.Where(x => !mevcutListe.Any(y => y.AlanYetkiId == x.AlanYetkiId)).ToList();

            List<KullaniciYetkiSarf> silinicekListe =
                 mevcutListe.Where(x => !liste.Any(y => y.AlanYetkiId == x.AlanYetkiId)).ToList();

            eklenicekListe.ForEach(x => DbContext.Add(x));
            silinicekListe.ForEach(x => DbContext.Remove(x));

        }
    }
}
