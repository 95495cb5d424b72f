/*
 * Repository for OPRSOPERATORSECIM rows that adds no members of its own and relies entirely on the
 * inherited Repository behavior.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using Microsoft.Extensions.Logging;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class OprsOperatorSecimDb : Repository<OPRSOPERATORSECIM>
    {
        public OprsOperatorSecimDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }
    }
}
