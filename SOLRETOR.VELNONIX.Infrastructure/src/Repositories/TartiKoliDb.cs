/*
 * Repository for TartiKoli with no queries of its own. It only passes the context and logger
 * factory to Repository<TartiKoli>, which supplies all of its data access.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class TartiKoliDb : Repository<TartiKoli>
    {
        #region Constructor

        public TartiKoliDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        #endregion
    }
}
