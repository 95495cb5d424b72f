/*
 * Repository for TARTIOZSECENEK that adds no queries of its own; it only passes the database
 * context and logger factory to the base Repository.
 */
using Microsoft.Extensions.Logging;

using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class TartiOzSecenekDb : Repository<TARTIOZSECENEK>
    {
        public TartiOzSecenekDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {

        }
    }
}
