/*
 * Reads TartiOzellik rows from the context. It can list all of them ordered by Id or fetch one by
 * Id; the lookup returns null when the id matches no row.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class TartiOzellikDb : Repository<TartiOzellik>
    {
        #region Constructor

        public TartiOzellikDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        #endregion

        #region Methods

        public List<TartiOzellik> Listele()
        {
            // Ordering by Id makes the list come back in the same order on every call.
            return DbContext.TartiOzellikler.OrderBy(x => x.Id).ToList();
        }

        public TartiOzellik IdIleBul(int id)
        {
            return DbContext.TartiOzellikler.Where(x => x.Id == id).FirstOrDefault();
        }

        #endregion
    }
}
