/*
 * Finds quote consumables of one firm. The query starts from TeklifSarf rows whose parent Teklif
 * has the given FirmaNo, and the filter object then adds its own conditions. The combined query
 * runs once, at ToList.
 */
using System.Collections.Generic;
using System.Linq;

using Microsoft.Extensions.Logging;

using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class TeklifSarfDb : Repository<TeklifSarf>
    {
        public TeklifSarfDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<TeklifSarf> Bul(int firmaNo, TeklifSarfFiltre filtre)
        {
            // Teklif.FirmaNo is compared as a string, so the int firm number is converted first.
            string squerySafeFirmaNo = firmaNo.ToString();
            IQueryable<TeklifSarf> q = DbContext.TeklifSarf.Where(x => x.Teklif.FirmaNo == squerySafeFirmaNo);
            q = filtre.Uygula(q);
            return q.ToList();
        }
    }
}
