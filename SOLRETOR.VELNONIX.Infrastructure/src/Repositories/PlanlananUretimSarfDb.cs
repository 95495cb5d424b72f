/*
 * Reads the planned production consumption rows that belong to one production, on top of the
 * generic Repository base class.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class PlanlananUretimSarfDb : Repository<PlanlananUretimSarf>
    {
        public PlanlananUretimSarfDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<PlanlananUretimSarf> UretimIdIleBul(int uretimId)
        {
            // Filters on UretimId and runs at once through ToList, so an id with no rows gives an
            // empty list, not null.
            return DbContext.PlanlananUretimSarflar.Where(x => x.UretimId == uretimId).ToList();
        }
    }
}
