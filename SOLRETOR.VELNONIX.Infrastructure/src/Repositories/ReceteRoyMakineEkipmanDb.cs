/*
 * Typed repository for RECETEROYMAKINEEKIPMAN rows that adds no members of its own and hands its
 * context and logger factory to the base.
 */
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using Microsoft.Extensions.Logging;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class ReceteRoyMakineEkipmanDb : Repository<RECETEROYMAKINEEKIPMAN>
    {
        public ReceteRoyMakineEkipmanDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {
        }
    }
}
