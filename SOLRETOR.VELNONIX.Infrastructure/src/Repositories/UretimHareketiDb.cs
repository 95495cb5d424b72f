/*
 * Reads UretimHareketi rows through the shared Repository base and its DbContext, adding one
 * lookup that returns every row tied to a given UretimId.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    /// <inheritdoc cref="IUretimHareketiDb"/>
    public class UretimHareketiDb : Repository<UretimHareketi>
    {
        /// <inheritdoc cref="Repository{TEntity}"/>
        public UretimHareketiDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {
        }

        /// <summary>
        /// Üretim Id'ye göre hareketleri getirir.
        /// </summary>
        /// <param name="uretimId">Üretim Id'sinden.</param>
        /// <returns>Hareket listesi.</returns>
        public List<UretimHareketi> UretimIdIleBul(int uretimId)
        {
            // ToList runs the filter in the database right here rather than when the caller
            // enumerates, and an unmatched id yields an empty list, not null.
            return DbContext.UretimHareketleri.Where(x => x.UretimId == uretimId).ToList();
        }
    }
}
