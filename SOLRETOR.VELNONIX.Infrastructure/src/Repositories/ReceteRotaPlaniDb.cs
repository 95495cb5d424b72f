/*
 * Queries recipe route plans, either by firm with a caller filter or by route or recipe Id, with
 * the Id lookups ordered by Id.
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
    public class ReceteRotaPlaniDb : Repository<ReceteRotaPlani>
    {
        public ReceteRotaPlaniDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<ReceteRotaPlani> Bul(short firmaNo, ReceteRotaPlaniFiltre filtre)
        {
            // The short firm number is turned into text because Recete.FirmaNo is compared as a
            // string, and the filter then runs on the query already limited to that firm.
            var firmaNoStr = firmaNo.ToString();
            return filtre.Uygula(
                DbContext.ReceteRotaPlanlari.Where(x => x.Recete.FirmaNo == firmaNoStr)
            ).ToList();
        }

        public List<ReceteRotaPlani> RotaIdIleBul(int rotaId)
        {
            // Sorting by Id keeps the list order the same between calls.
            return DbContext.ReceteRotaPlanlari
                .Where(x => x.RotaId == rotaId)
                .OrderBy(x => x.Id)
                .ToList();
        }

        public List<ReceteRotaPlani> ReceteIdIleBul(int receteId)
        {
            return DbContext.ReceteRotaPlanlari
                .Where(x => x.ReceteId == receteId)
                .OrderBy(x => x.Id)
                .ToList();
        }
    }
}
