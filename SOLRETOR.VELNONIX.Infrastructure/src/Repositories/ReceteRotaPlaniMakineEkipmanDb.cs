/*
 * Repository for the equipment entries of a route-plan machine. It declares no members, so all of
 * its behaviour comes from the generic Repository base.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class ReceteRotaPlaniMakineEkipmanDb : Repository<ReceteRotaPlaniMakineEkipman>
    {
        public ReceteRotaPlaniMakineEkipmanDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }
    }
}
