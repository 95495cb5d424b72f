
/*
 * Gives OZSET its own repository type by inheriting Repository unchanged, passing the context and
 * logger factory upward.
 */
using Microsoft.Extensions.Logging;


namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class OzSetDb : Repository<VELNONIX.ApplicationCore.Models.OZSET>
    {
        public OzSetDb(DataAccess.VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        { }
    }
}
