
/*
 * Repository for the TARTIOZSET model, with nothing of its own beyond forwarding the context and
 * logger factory to the base.
 */
using Microsoft.Extensions.Logging;


namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class TartiOzSetDb : Repository<VELNONIX.ApplicationCore.Models.TARTIOZSET>
    {
        public TartiOzSetDb(DataAccess.VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        { }
    }
}
