/*
 * Repository for FATFIS rows that relies entirely on the generic base, with no extra queries
 * beyond the shared context.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class FatFisDb : Repository<FATFIS>
    {
        public FatFisDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {

        }
    }
}
