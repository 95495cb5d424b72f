/*
 * Queries measure options: all options sorted by id, the options of one measure, a single option
 * by id that is null when absent, and whether a measure already has a given value.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class OlcuSecenekDb : Repository<OlcuSecenek>
    {
        public OlcuSecenekDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<OlcuSecenek> Listele()
        {
            return DbContext.OlcuSecenekler.OrderBy(x => x.Id).ToList();
        }

        public List<OlcuSecenek> OlcuIdIleBul(int olcuId)
        {
            // No ordering is applied here, unlike Listele, so the options of one measure come back
            // in no fixed order.
            return DbContext.OlcuSecenekler.Where(x => x.OlcuId == olcuId).ToList();
        }

        public OlcuSecenek IdIleBul(int id)
        {
            return DbContext.OlcuSecenekler.Where(x => x.Id == id).FirstOrDefault();
        }

        public bool DegerVarMi(int olcuId, string deger)
        {
            // Only the given measure is searched, so the same value may still exist under other
            // measures.
            return DbContext.OlcuSecenekler.Any(x => x.OlcuId == olcuId && x.Deger == deger);
        }
    }
}
