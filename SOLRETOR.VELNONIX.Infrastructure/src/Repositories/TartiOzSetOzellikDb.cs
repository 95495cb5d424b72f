
/*
 * Ties Repository to the TARTIOZSETOZELLIK model, and its only code is a constructor that hands
 * the context and logger factory to the base.
 */
using Microsoft.Extensions.Logging;


namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class TartiOzSetOzellikDb : Repository<VELNONIX.ApplicationCore.Models.TARTIOZSETOZELLIK>
    {
        public TartiOzSetOzellikDb(DataAccess.VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        { }
    }
}
