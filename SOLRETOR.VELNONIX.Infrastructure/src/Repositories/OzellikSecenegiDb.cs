/*
 * Serves read-only queries over the property options table, each filtering or ordering on the
 * option's own columns and returning a list, a single entity or a flag, with no state kept beyond
 * the shared context.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class OzellikSecenegiDb : Repository<OzellikSecenegi>
    {
        public OzellikSecenegiDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }
        public List<OzellikSecenegi> Listele()
        {
            return DbContext.OzellikSecenekleri
                .OrderBy(x => x.Id)
                .ToList();
        }
        public List<OzellikSecenegi> OzellikIdIleBul(int ozellikId)
        {
            // Unlike Listele, this result has no ordering, so the rows come back in whatever order
            // the database returns.
            return DbContext.OzellikSecenekleri
                .Where(x => x.OzellikId == ozellikId)
                .ToList();
        }
        public OzellikSecenegi IdIleBul(int id)
        {
            // Returns null when no option has this Id.
            return DbContext.OzellikSecenekleri
                .Where(x => x.Id == id)
                .FirstOrDefault();
        }
        public bool DegerVarMi(int ozellikId, string deger)
        {
            // Any is translated to an existence query, so no rows are loaded.
            return DbContext.OzellikSecenekleri.Any(x => x.OzellikId == ozellikId && x.Deger == deger);
        }
    }
}
