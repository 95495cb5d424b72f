/*
 * Manages a third set of links between report designs and product ids, stored as ReportMamulEk2
 * rows. Its list, lookup and conditional-add methods match the Ek1 repository, including
 * eager-loading of the design in the pair lookup. New links are only marked Added and are written
 * when the context is saved.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class ReportMamulEk2Db : Repository<ReportMamulEk2>
    {
        public ReportMamulEk2Db(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<ReportMamulEk2> Listele()
        {
            // Each row comes back with its RaporTasarimi already loaded.
            return DbContext.ReportMamulEk2.Include(x => x.RaporTasarimi).ToList();
        }

        public List<ReportMamulEk2> RaporTasarimIdIleBul(int raporTasarimId)
        {
            // Filters by design only and does not load RaporTasarimi.
            return DbContext.ReportMamulEk2.Where(x => x.RaporTasarimiId == raporTasarimId).ToList();
        }

        public ReportMamulEk2 TasarimVeMalzemeIdIleBul(int raporTasarimId, int malzemeId)
        {
            // Yields null when the design/product pair has no row. If there are several, the first
            // one is used.
            return DbContext.ReportMamulEk2
                .Include(x => x.RaporTasarimi)
                .Where(x => x.RaporTasarimiId == raporTasarimId && x.MamulId == malzemeId).FirstOrDefault();
        }

        public void Ekle(int raporTasarimId, int malzemeId)
        {
            // Checking first keeps a second call with the same pair from adding another row.
            ReportMamulEk2 reportMamul = TasarimVeMalzemeIdIleBul(raporTasarimId, malzemeId);

            if (reportMamul == null)
            {
                reportMamul = new ReportMamulEk2
                {
                    RaporTasarimiId = raporTasarimId,
                    MamulId = malzemeId
                };
                // Delegates to the base Ekle, which sets the entity state to Added.
                Ekle(reportMamul);
            }
        }
    }
}
