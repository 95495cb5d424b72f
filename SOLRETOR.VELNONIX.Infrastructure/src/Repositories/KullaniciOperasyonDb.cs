/*
 * Synchronises the KullaniciOperasyon rows of one user with a wanted list. EkleSil finds the
 * difference in both directions by comparing KullaniciId and OperasyonId. It then stages Add for
 * new pairs and Remove for pairs that are no longer wanted, and leaves the saving to a later call.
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
    public class KullaniciOperasyonDb : Repository<KullaniciOperasyon>
    {
        public KullaniciOperasyonDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<KullaniciOperasyon> KullaniciIdIleBul(int kullaniciId)
        {
            return DbContext.KullaniciOperasyon.Where(x => x.KullaniciId == kullaniciId).ToList();
        }

        public void EkleSil(int kullaniciId, List<KullaniciOperasyon> liste)
        {
            var mevcutListe = KullaniciIdIleBul(kullaniciId);

            // A wanted item counts as new only if no stored row has the same user and operation.
            // For example, stored operations 4,5 with wanted operations 5,6 adds 6.
            var ekleListe = liste.Where(x => !mevcutListe.Any(y => y.KullaniciId == x.KullaniciId && y.OperasyonId == x.OperasyonId)).ToList();
            // In the same example, operation 4 is removed. Passing an empty liste removes all of
            // the user's operations.
            var silListe = mevcutListe.Where(x => !liste.Any(y => y.KullaniciId == x.KullaniciId && y.OperasyonId == x.OperasyonId)).ToList();
            ekleListe.ForEach(x => DbContext.Add(x));
            silListe.ForEach(x => DbContext.Remove(x));
        }

    }
}
