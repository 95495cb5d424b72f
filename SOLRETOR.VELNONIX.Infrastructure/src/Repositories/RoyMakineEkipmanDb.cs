/*
 * Typed repository for ROYMAKINEEKIPMAN rows that adds no members of its own and hands its context
 * and logger factory to the base.
 */
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using Microsoft.Extensions.Logging;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class RoyMakineEkipmanDb : Repository<ROYMAKINEEKIPMAN>
    {
        public RoyMakineEkipmanDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {
        }
    }
}
