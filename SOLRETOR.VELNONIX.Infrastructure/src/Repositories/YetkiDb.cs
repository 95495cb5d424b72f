/*
 * Reads YETKI rows from the DbContext that the base repository supplies and returns them as a
 * list.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class YetkiDb : Repository<YETKI>
    {
        public YetkiDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }
        public List<YETKI> Bul(int kullaniciId, int tur, int firmaNo, short durum)
        {
            // A row is kept only if REF, TIP, FNO and DRM all equal the given user id, type,
            // company number and status.
            return DbContext.YETKI.Where(x => x.REF == kullaniciId && x.TIP == tur && x.FNO == firmaNo && x.DRM == durum).ToList();
        }
    }
}
