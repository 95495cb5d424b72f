/*
 * Returns a single VERS row from the shared context.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Linq;
namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class VersDb : Repository<VERS>
    {
        public VersDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public VERS Ilk()
        {
            // Without an ordering, the row returned is whichever one the database yields first,
            // and null when the table is empty.
            return DbContext.VERS.FirstOrDefault();
        }
    }
}
