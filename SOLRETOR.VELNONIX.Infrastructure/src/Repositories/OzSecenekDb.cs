
/*
 * Specializes Repository for the OZSECENEK model, and its constructor only forwards the context
 * and logger factory to the base.
 */
using Microsoft.Extensions.Logging;


namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class OzSecenekDb : Repository<VELNONIX.ApplicationCore.Models.OZSECENEK>
    {
        public OzSecenekDb(DataAccess.VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        { }
    }
}
