/*
 * Typed repository for LOG rows that adds no members of its own and hands its context and logger
 * factory to the base.
 */
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using Microsoft.Extensions.Logging;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class LogDb : Repository<LOG>
    {
        public LogDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {
        }
    }
}
