/*
 * Gives ISTYETKI only the base Repository members, built from the shared database context and
 * logger factory.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class IstYetkiDb : Repository<ISTYETKI>
    {
        public IstYetkiDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }
    }
}
