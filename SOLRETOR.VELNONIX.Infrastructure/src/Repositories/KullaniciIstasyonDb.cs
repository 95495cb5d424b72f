/*
 * Keeps a user's station assignments in KULLANICIISTASYON in step with a wanted list. EkleSil
 * loads the stored rows, stages an Add for each wanted pair that is not stored, and stages a
 * Remove for each stored pair that is not wanted. Rows are matched on KullaniciId plus IstasyonId,
 * and the changes are only staged on the context, not saved.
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
    public class KullaniciIstasyonDb : Repository<KullaniciIstasyon>
    {
        public KullaniciIstasyonDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<KullaniciIstasyon> KullaniciIdIleBul(int kullaniciId)
        {
            return DbContext.KULLANICIISTASYON.Where(x => x.KullaniciId == kullaniciId).ToList();
        }

        public void EkleSil(int kullaniciId, List<KullaniciIstasyon> liste)
        {
            var mevcutListe = KullaniciIdIleBul(kullaniciId);

            // Pairs found in both lists are left untouched. For example, stored stations 1,2 with
            // wanted stations 2,3 adds 3 and removes 1.
            var ekleListe = liste.Where(x => !mevcutListe.Any(y => y.KullaniciId == x.KullaniciId && y.IstasyonId == x.IstasyonId)).ToList();
            // An empty liste stages removal of every stored row for the user.
            var silListe = mevcutListe.Where(x => !liste.Any(y => y.KullaniciId == x.KullaniciId && y.IstasyonId == x.IstasyonId)).ToList();
            ekleListe.ForEach(x => DbContext.Add(x));
            silListe.ForEach(x => DbContext.Remove(x));
        }

    }
}
