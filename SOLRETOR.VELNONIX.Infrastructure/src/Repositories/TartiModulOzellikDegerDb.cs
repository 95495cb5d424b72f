/*
 * Repository for TARTIMODULOZELLIKDEGER with no methods of its own. Its constructor only forwards
 * the context and logger factory to Repository<TARTIMODULOZELLIKDEGER>, which handles all reads
 * and writes.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class TartiModulOzellikDegerDb : Repository<TARTIMODULOZELLIKDEGER>
    {
        #region Constructor

        public TartiModulOzellikDegerDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        #endregion
    }
}
