/*
 * Reads TartiSocketBilgi rows, returning either the whole table as a list or a single row looked
 * up by its Id.
 */
using System.Collections.Generic;
using System.Linq;

using Microsoft.Extensions.Logging;

using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class TartiSocketBilgiDb : Repository<TartiSocketBilgi>
    {
        public TartiSocketBilgiDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {

        }
        /// <summary>
        /// Loads every row into memory in one query.
        /// </summary>
        public List<TartiSocketBilgi> Listele()
        {
            return DbContext.TartiSocketBilgi.ToList();
        }

        /// <summary>
        /// Returns null when no row has this Id.
        /// </summary>
        public TartiSocketBilgi IdIleBul(int id)
        {
            return DbContext.TartiSocketBilgi.FirstOrDefault(x => x.Id == id);
        }
    }
}
