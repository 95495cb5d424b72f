/*
 * Looks up KabulSevk records by UretimId, UretimFisId or IsEmriMalzemeHareketiId. The list finders
 * return an empty list when nothing matches.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class KabulSevkDb : Repository<KabulSevk>
    {
        public KabulSevkDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<KabulSevk> UretimIdIleBul(int uretimId)
        {
            return DbContext.KabulSevkler.Where(x => x.UretimId == uretimId).ToList();
        }

        public List<KabulSevk> UretimFisIdIleBul(int uretimFisId)
        {
            return DbContext.KabulSevkler.Where(x => x.UretimFisId == uretimFisId).ToList();
        }

        /// <summary>
        /// Returns null when no row matches. If several rows share the id, which one comes back is
        /// not fixed by any ordering.
        /// </summary>
        public KabulSevk IsEmriMalzemeHareketiIdIleBul(int isEmriMalzemeHareketiId)
        {
            return DbContext.KabulSevkler.FirstOrDefault(x => x.IsEmriMalzemeHareketiId == isEmriMalzemeHareketiId);
        }

        /// <summary>
        /// The same match as IsEmriMalzemeHareketiIdIleBul, run as an existence check. It gives
        /// true when at least one row points at that movement.
        /// </summary>
        public bool KabulSatiriSevkEdildiMi(int isEmriMalzemeHareketiId)
        {
            return DbContext.KabulSevkler.Any(x => x.IsEmriMalzemeHareketiId == isEmriMalzemeHareketiId);
        }
    }
}
