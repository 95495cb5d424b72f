/*
 * Gives FATSERILOT rows the inherited repository operations alone, handing the shared context and
 * logger factory to the base.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class FatSeriLotDb : Repository<FATSERILOT>
    {
        public FatSeriLotDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {

        }
    }
}
