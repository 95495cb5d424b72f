/*
 * Manages links between a report design and a product id (MamulId). There are listing and lookup
 * queries, plus an Ekle overload that creates a link for a design/product pair only when the
 * lookup finds none. New links are only marked Added and are written when the context is saved.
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
    public class ReportMamulDb : Repository<ReportMamul>
    {
        public ReportMamulDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<ReportMamul> Listele()
        {
            // The design is eager-loaded so callers can read RaporTasarimi on each row.
            return DbContext.ReportMamul.Include(x => x.RaporTasarimi).ToList();
        }

        public List<ReportMamul> RaporTasarimIdIleBul(int raporTasarimId)
        {
            // Unlike Listele, this query does not load RaporTasarimi.
            return DbContext.ReportMamul.Where(x => x.RaporTasarimiId == raporTasarimId).ToList();
        }

        public ReportMamul TasarimVeMalzemeIdIleBul(int raporTasarimId, int malzemeId)
        {
            // Returns null when the pair is not linked. If several rows share the pair, the first
            // one returned is used.
            return DbContext.ReportMamul.Where(x => x.RaporTasarimiId == raporTasarimId && x.MamulId == malzemeId).FirstOrDefault();
        }

        public void Ekle(int raporTasarimId, int malzemeId)
        {
            // The lookup comes first so that a pair already stored is not inserted a second time.
            ReportMamul reportMamul = TasarimVeMalzemeIdIleBul(raporTasarimId, malzemeId);

            if (reportMamul == null)
            {
                reportMamul = new ReportMamul
                {
                    RaporTasarimiId = raporTasarimId,
                    MamulId = malzemeId
                };
                // Calls the base single-entity Ekle, which marks the new link as Added.
                Ekle(reportMamul);
            }
        }
    }
}
