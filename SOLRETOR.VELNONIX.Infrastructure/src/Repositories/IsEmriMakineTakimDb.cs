/*
 * Reads IsEmriMakineTakim rows through the DbContext inherited from Repository, either a single
 * row by its Id or every row under one IsEmriMakineId.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class IsEmriMakineTakimDb : Repository<IsEmriMakineTakim>
    {
        public IsEmriMakineTakimDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {

        }

        /// <summary>
        /// Returns null when no row has the given Id.
        /// </summary>
        public IsEmriMakineTakim IdIleBul(int id)
        {
            return (from ia in DbContext.IsEmriMakineTakimlar
                    where ia.Id == id
                    select ia).FirstOrDefault();
        }
        /// <summary>
        /// Returns an empty list, not null, when no row carries this IsEmriMakineId.
        /// </summary>
        public List<IsEmriMakineTakim> IsEmriMakineIdIleBul(int isEmriMakineId)
        {
            return Enumerable.ToList(DbContext.IsEmriMakineTakimlar
                .Where(x => x.IsEmriMakineId == isEmriMakineId));
        }
    }
}
