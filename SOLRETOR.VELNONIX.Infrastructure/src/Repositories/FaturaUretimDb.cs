/*
 * Exposes FATURAURETIM rows through the generic repository base with no queries of its own,
 * sharing its context and logger.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class FaturaUretimDb : Repository<FATURAURETIM>
    {
        public FaturaUretimDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {

        }
    }
}
