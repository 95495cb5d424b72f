/*
 * Repository for OLCUDEGER that adds no queries of its own and only passes the context and logger
 * factory to the base Repository.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class OlcuDegerDb : Repository<OLCUDEGER>
    {
        public OlcuDegerDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }
    }
}
