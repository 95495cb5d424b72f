/*
 * Reconciles a user's KullaniciYetkiKaliteKontrol rows against a wanted list. EkleSil loads the
 * stored rows, then stages an Add for each pair that is in the list but not stored and a Remove
 * for each stored pair that is missing from the list. Pairs are matched on KullaniciId and
 * YetkiOzelKodId, and nothing is saved here.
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
    public class KullaniciYetkiKaliteKontrolDb : Repository<KullaniciYetkiKaliteKontrol>
    {
        public KullaniciYetkiKaliteKontrolDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<KullaniciYetkiKaliteKontrol> KullaniciIdIleBul(int kullaniciId)
        {
            return DbContext.KullaniciYetkiKaliteKontrol.Where(x => x.KullaniciId == kullaniciId).ToList();
        }

        public void EkleSil(int kullaniciId, List<KullaniciYetkiKaliteKontrol> liste)
        {
            var mevcutListe = KullaniciIdIleBul(kullaniciId);

            // Items already stored are skipped, so calling this again with the same list stages no
            // changes.
            var ekleListe = liste.Where(x => !mevcutListe.Any(y => y.KullaniciId == x.KullaniciId && y.YetkiOzelKodId == x.YetkiOzelKodId)).ToList();
            // For example, stored codes 7,8 with wanted codes 8 removes 7 and adds nothing.
            var silListe = mevcutListe.Where(x => !liste.Any(y => y.KullaniciId == x.KullaniciId && y.YetkiOzelKodId == x.YetkiOzelKodId)).ToList();
            ekleListe.ForEach(x => DbContext.Add(x));
            silListe.ForEach(x => DbContext.Remove(x));
        }

    }
}
