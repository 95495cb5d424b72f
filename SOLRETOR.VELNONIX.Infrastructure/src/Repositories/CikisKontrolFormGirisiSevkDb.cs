/*
 * Reads and tracks shipment rows of exit-check form entries: Listele loads every row,
 * UretimIdIleBul loads only those with the given UretimId, and Ekle and Guncelle mark rows as
 * added or modified in the context without saving them.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class CikisKontrolFormGirisiSevkDb : Repository<CikisKontrolFormGirisiSevk>
    {
        public CikisKontrolFormGirisiSevkDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext,
            loggerFactory)
        {
        }

        public List<CikisKontrolFormGirisiSevk> Listele()
        {
            return DbContext.CikisKontrolFormGirisiSevkleri.ToList();
        }

        /// <summary>
        /// An unknown UretimId yields an empty list, not null.
        /// </summary>
        public List<CikisKontrolFormGirisiSevk> UretimIdIleBul(int uretimId)
        {
            return DbContext.CikisKontrolFormGirisiSevkleri.Where(x => x.UretimId == uretimId).ToList();
        }

        public override void Ekle(CikisKontrolFormGirisiSevk sevk)
        {
            DbContext.Add(sevk);
        }

        /// <summary>
        /// Update marks every property of the row as modified.
        /// </summary>
        public override void Guncelle(CikisKontrolFormGirisiSevk sevk)
        {
            DbContext.Update(sevk);
        }
    }
}
