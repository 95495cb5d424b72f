/*
 * A repository for WEBHOOKS entities with no members of its own; all behaviour comes from the base
 * Repository.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class WebhooksDb : Repository<WEBHOOKS>
    {
        public WebhooksDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }
    }
}
