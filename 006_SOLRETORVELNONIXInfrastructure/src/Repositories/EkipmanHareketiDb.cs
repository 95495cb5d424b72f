using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class EkipmanHareketiDb : Repository<EkipmanHareketi>
    {
        public EkipmanHareketiDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        /// <summary>
        /// Sorted by machine, then equipment, then date, with id last so movements sharing a
        /// timestamp keep a stable order.
        /// </summary>
        public List<EkipmanHareketi> IsEmriIdIleBul(int isEmriId)
        {
            return DbContext.EkipmanHareketleri
                .Where(x => x.IsEmriId == isEmriId)
                .OrderBy(x => x.MakineId)
                .ThenBy(x => x.EkipmanId)
                .ThenBy(x => x.Tarih)
                .ThenBy(x => x.Id)
                .ToList();
        }

        /// <summary>
        /// Latest is taken by highest id, not by date, so it is the most recently inserted row;
        /// null when none match.
        /// </summary>
        public EkipmanHareketi SonEkipmanHareketiniBul(int isEmriId, int makineId, int ekipmanId)
        {
            return DbContext.EkipmanHareketleri
                .Where(x => x.IsEmriId == isEmriId && x.MakineId == makineId && x.EkipmanId == ekipmanId)
                .OrderByDescending(x => x.Id)
                .FirstOrDefault();
        }
    }
}
