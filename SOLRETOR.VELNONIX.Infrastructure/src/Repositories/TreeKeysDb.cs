/*
 * Repository for TREEKEYS that only forwards the database context and logger factory to the base
 * Repository and adds no queries of its own.
 */
using Microsoft.Extensions.Logging;

using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class TreeKeysDb : Repository<TREEKEYS>
    {
        public TreeKeysDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {

        }
    }
}
