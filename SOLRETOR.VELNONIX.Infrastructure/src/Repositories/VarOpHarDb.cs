/*
 * Binds the generic Repository base to VAROPHAR with no added queries; the constructor only
 * forwards its dependencies.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class VarOpHarDb : Repository<VAROPHAR>
    {
        public VarOpHarDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
             : base(dbContext, loggerFactory)
        {
        }
    }
}
