/*
 * Reads TartiOzellikSetiOzellik rows from the context, either the whole table or only those whose
 * OzellikSetId matches a given id. Each method runs its query at once and returns a loaded list.
 */
using System.Collections.Generic;
using System.Linq;

using Microsoft.Extensions.Logging;

using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class TartiOzellikSetiOzellikDb : Repository<TartiOzellikSetiOzellik>
    {
        public TartiOzellikSetiOzellikDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {

        }
        public List<TartiOzellikSetiOzellik> Listele()
        {
            return DbContext.TartiOzellikSetiOzellikler.ToList();
        }
        /// <summary>
        /// An id that no row carries gives an empty list, not null.
        /// </summary>
        public List<TartiOzellikSetiOzellik> OzellikSetIdIleBul(int ozellikSetId)
        {
            return DbContext.TartiOzellikSetiOzellikler.Where(x => x.OzellikSetId == ozellikSetId).ToList();
        }
    }
}
