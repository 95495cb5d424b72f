/*
 * Reads the planned product lines that belong to one production.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class PlanlananUretimMamulDb : Repository<PlanlananUretimMamul>
    {
        public PlanlananUretimMamulDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<PlanlananUretimMamul> UretimIdIleBul(int uretimId)
        {
            // Returns an empty list, not null, when the production has no lines.
            return DbContext.PlanlananUretimMamul.Where(x => x.UretimId == uretimId).ToList();
        }
    }
}
