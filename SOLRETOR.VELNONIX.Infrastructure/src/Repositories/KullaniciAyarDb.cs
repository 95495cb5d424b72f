/*
 * Looks up the KullaniciAyar rows of one user through the shared DbContext.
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
    public class KullaniciAyarDb : Repository<KullaniciAyar>
    {
        public KullaniciAyarDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<KullaniciAyar> KullaniciIdIleBul(int kullaniciId)
        {
            // The query filters only on KullaniciId and checks no active flag. When the user has
            // no settings, it returns an empty list rather than null.
            return DbContext.KullaniciAyarlari.Where(x => x.KullaniciId == kullaniciId).ToList();
        }
    }
}
