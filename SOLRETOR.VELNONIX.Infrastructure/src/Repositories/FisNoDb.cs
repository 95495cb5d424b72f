/*
 * Gives FISNO rows only the inherited repository operations, passing the shared database context
 * and logger factory to the base.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class FisNoDb : Repository<FISNO>
    {
        public FisNoDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {

        }
    }
}
