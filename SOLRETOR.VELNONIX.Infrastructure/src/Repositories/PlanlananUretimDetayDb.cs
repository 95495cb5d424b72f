/*
 * Reads planned production detail rows through the context inherited from Repository, offering a
 * lookup of the rows belonging to one production.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using Microsoft.Extensions.Logging;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class PlanlananUretimDetayDb : Repository<PlanlananUretimDetay>
    {
        public PlanlananUretimDetayDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<PlanlananUretimDetay> UretimIdIleBul(int uretimId)
        {
            // Runs the query at once, and a production with no detail rows yields an empty list
            // rather than null.
            return DbContext.PlanlananUretimDetay.Where(x => x.UretimId == uretimId).ToList();
        }
    }
}
