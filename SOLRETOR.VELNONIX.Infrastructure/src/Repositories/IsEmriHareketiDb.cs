/*
 * Answers queries about work-order movement records by reading the IsEmriHareketleri set on the
 * context inherited from Repository. Filtered search hands the whole set to the filter's Uygula
 * and materializes what it returns, while the other two queries look at the records of a single
 * work order.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using Microsoft.Extensions.Logging;
using System.Linq.Expressions;
using SOLRETOR.VELNONIX.ApplicationCore;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class IsEmriHareketiDb : Repository<IsEmriHareketi>
    {
        public IsEmriHareketiDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }
        public List<IsEmriHareketi> Bul(IsEmriHareketleriFiltre filtre)
        {
            return filtre.Uygula(DbContext.IsEmriHareketleri).ToList();
        }
        public IsEmriHareketi SonIsEmriHareketiniBul(int isEmriId)
        {
            // The record with the highest Id counts as the latest one, and a work order with no
            // records yields null.
            return DbContext.IsEmriHareketleri.Where(x => x.IsEmriId == isEmriId).OrderByDescending(x => x.Id).Take(1).FirstOrDefault();
        }
        public bool IsEmrininBasladiHareketiVarMi(int isEmriId)
        {
            return DbContext.IsEmriHareketleri.Any(x => x.IsEmriId == isEmriId && x.Islem == IsEmriHareketiTanimi.Basladi);
        }
    }
}
