/*
 * Gives the base repository for CALISMAALANI rows plus a Listele that returns every row of that
 * set as a list, with no filter and no ordering, so the row order is whatever the database
 * returns.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class CalismaAlaniDb : Repository<CALISMAALANI>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dbContext"></param>
        /// <param name="loggerFactory"></param>
        public CalismaAlaniDb(VELNONIXDbContext dbContext, Microsoft.Extensions.Logging.ILoggerFactory loggerFactory) : base(dbContext, loggerFactory) {

        }

        /// <summary>
        /// Çalışma alanlarını listeler
        /// </summary>
        /// <returns></returns>
        public List<CALISMAALANI> Listele() => DbContext.CALISMAALANI.ToList();
    }
}
