/*
 * A repository for URTROYMAKINEEKIPMAN entities with no members of its own; the constructor only
 * forwards the context and logger factory.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class UrtRoyMakineEkipmanDb : Repository<URTROYMAKINEEKIPMAN>
    {
        public UrtRoyMakineEkipmanDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }
    }
}
