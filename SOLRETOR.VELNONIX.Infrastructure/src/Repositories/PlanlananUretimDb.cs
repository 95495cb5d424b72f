/*
 * Reads planned production records, either as a flat list or as one record together with its
 * product and consumption lines.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class PlanlananUretimDb : Repository<PlanlananUretim>
    {
        public PlanlananUretimDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<PlanlananUretim> Listele()
        {
            // No child collections are loaded here.
            return DbContext.PlanlananUretim.ToList();
        }

        public PlanlananUretim UretimIdIleBul(int uretimId)
        {
            // Both collections are eager-loaded so the caller gets the whole plan in one call;
            // returns null when no plan has this production id.
            return DbContext.PlanlananUretim
                .Include(x => x.Mamuller)
                .Include(x => x.Sarflar)
                .Where(x => x.UretimId == uretimId).FirstOrDefault();
        }
    }
}
