/*
 * Reads Kullanici rows from the shared DbContext: the whole table, or a single user found by Id or
 * by KullaniciAdi. None of these queries filters on an active flag.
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
    public class KullaniciDb : Repository<Kullanici>
    {
        public KullaniciDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<Kullanici> ToList()
        {
            return DbContext.Kullanicilar.ToList();
        }

        public Kullanici IdIleBul(int id)
        {
            // FirstOrDefault returns null when no user has this Id.
            return DbContext.Kullanicilar.Where(x => x.Id == id).FirstOrDefault();
        }

        public Kullanici KullaniciAdiIleBul(string kullaniciAdi)
        {
            // If several rows share this name, whichever row comes first is taken, because no
            // ordering is applied. Null is returned when no row matches.
            return DbContext.Kullanicilar.Where(x => x.KullaniciAdi == kullaniciAdi).FirstOrDefault();
        }

    }
}
