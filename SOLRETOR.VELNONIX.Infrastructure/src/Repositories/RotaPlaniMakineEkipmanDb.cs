/*
 * Gives data access to RotaPlaniMakineEkipman rows only through the inherited Repository members,
 * since this class declares no queries of its own.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
	public class RotaPlaniMakineEkipmanDb : Repository<RotaPlaniMakineEkipman>
    {
        /// <summary>
        /// Passes the context and logger factory to the base repository without change.
        /// </summary>
        public RotaPlaniMakineEkipmanDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {
        }
    }
}
