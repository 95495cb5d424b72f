/*
 * Looks up BarkodSablonu rows by id and lists them, optionally only the active ones, sorted by Ad.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class BarkodSablonuDb : Repository<BarkodSablonu>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dbContext"></param>
        /// <param name="loggerFactory"></param>
        public BarkodSablonuDb(VELNONIXDbContext dbContext, Microsoft.Extensions.Logging.ILoggerFactory loggerFactory) : base(dbContext, loggerFactory) {
        }

        public BarkodSablonu IdIleBul(int id)
        {
            // Returns null when no row has this id.
            return DbContext.BarkodSablonlari.FirstOrDefault(x => x.Id == id);
        }

        public List<BarkodSablonu> Listele(bool sadeceAktif = false)
        {
            // The query is built without running it; the optional Aktif filter and the Ad ordering
            // are added first, and ToList runs it once, so filtering and sorting happen in the
            // query rather than on a loaded list.
            IQueryable<BarkodSablonu> query = DbContext.BarkodSablonlari.AsQueryable();
            if (sadeceAktif)
                query = query.Where(x => x.Aktif);
            return query.OrderBy(x => x.Ad).ToList();
        }
    }
}
