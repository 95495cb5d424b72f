/*
 * Extends the generic Repository for SERILOTN with three read queries on DbContext.SERILOTN,
 * filtering by UREF, by URETIMFISREF, or by UREF together with TIP.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class SERILOTNDb : Repository<SERILOTN>
    {
        public SERILOTNDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
             : base(dbContext, loggerFactory)
        {
        }

        public System.Collections.Generic.List<SERILOTN> UretimIdIleBul(int uretimId)
        {
            return DbContext.SERILOTN.Where(x => x.UREF == uretimId).ToList();
        }

        public SERILOTN UretimFisIdIleBul(int id)
        {
            // If several rows share the URETIMFISREF, which one comes back is not fixed because no
            // order is applied; the result is null when none match.
            return DbContext.SERILOTN.Where(x => x.URETIMFISREF == id).FirstOrDefault();
        }

        public System.Collections.Generic.List<SERILOTN> UretimIdIleVeTipBul(int uretimId, SeriLotNoTanimTipi tip)
        {
            // Both sides are cast to int, so rows match on the enum's underlying value.
            return DbContext.SERILOTN.Where(x => x.UREF == uretimId && (int)x.TIP == (int)tip).ToList();
        }
    }
}
