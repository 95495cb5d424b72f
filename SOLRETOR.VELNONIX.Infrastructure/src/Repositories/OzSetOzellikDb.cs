
/*
 * Adds no members, so all data access for OZSETOZELLIK comes from the inherited Repository, built
 * from the given context and logger factory.
 */
using Microsoft.Extensions.Logging;


namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class OzSetOzellikDb : Repository<VELNONIX.ApplicationCore.Models.OZSETOZELLIK>
    {
        public OzSetOzellikDb(DataAccess.VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        { }
    }
}
