/*
 * Repository that reads a user's ERPYetki rows, either narrowed by type, firm number and status or
 * all of them at once.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class ERPYetkiDb : Repository<ERPYetki>
    {
        public ERPYetkiDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {

        }

        public List<ERPYetki> Bul(int kullaniciId, ERPYetkiTuru tur, int firmaNo, short durum)
        {
            // All four conditions must match exactly; when nothing matches, the result is an empty
            // list, not null.
            var liste = DbContext.ERPYetki.Where(x => x.KullaniciId == kullaniciId && x.Tur == tur && x.FirmaNo == firmaNo && x.Durum == durum)
                .ToList();

            return liste;
        }

        public List<ERPYetki> KullaniciERPYetkileriniAl(int kullaniciId)
        {
            // Returns every row of the user whatever its type, firm or status, in no set order.
            var liste = DbContext.ERPYetki.Where(x => x.KullaniciId == kullaniciId)
                .ToList();

            return liste;
        }


    }
}
