/*
 * Queries the products of recipes. Bul first limits rows to one firm and then applies the caller's
 * filter, so the filter can only narrow results within that firm.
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
    public class ReceteMamulDb : Repository<ReceteMamul>
    {
        public ReceteMamulDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<ReceteMamul> Bul(short firmaNo, ReceteMamulFiltre filtre)
        {
            // The firm number is compared as text, so e.g. 5 becomes "5" and matches only a stored
            // value written exactly that way.
            var firmaNoStr = firmaNo.ToString();
            return filtre.Uygula(
                DbContext.ReceteMamuller.Where(x => x.Recete.FirmaNo == firmaNoStr)
            ).ToList();
        }

        public ReceteMamul IdIleBul(int id)
        {
            return DbContext.ReceteMamuller.FirstOrDefault(x => x.Id == id);
        }

        public List<ReceteMamul> ReceteIdIleBul(int receteId)
        {
            return DbContext.ReceteMamuller
                .Where(x => x.ReceteId == receteId)
                .ToList();
        }
    }
}
