/*
 * Exposes FATDETAY rows only through the generic repository base, passing it the shared context
 * and logger factory.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class FatDetayDb : Repository<FATDETAY>
    {
        public FatDetayDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {

        }
    }
}
