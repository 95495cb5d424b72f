/*
 * Reads the status-change rows of work orders from the IsEmriDurumHareketleri set on the context
 * held by the base repository. Each method builds its query and runs it at once with ToList,
 * FirstOrDefault or Any, so callers get loaded results rather than queries. The "latest" lookups
 * rank rows by Id, not by Tarih, so the most recently inserted row wins even if its date is
 * earlier.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using Microsoft.Extensions.Logging;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class IsEmriDurumHareketiDb : Repository<IsEmriDurumHareketi>
    {
        public  IsEmriDurumHareketiDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory ) : base(dbContext, loggerFactory )
        {
        }

        public List<IsEmriDurumHareketi> Bul(IsEmriDurumHareketiFiltre filtre)
        {
            IQueryable<IsEmriDurumHareketi> query = DbContext.IsEmriDurumHareketleri;
            query = filtre.Uygula(query);
            return query.ToList();
        }

        public  List<IsEmriDurumHareketi> IsEmriIdIleBul(int isEmriId)
        {
            // Sorts by Tarih, and Id breaks ties so rows with the same timestamp come back in a
            // fixed order; an order with no rows gives an empty list.
            IQueryable<IsEmriDurumHareketi> query = DbContext.IsEmriDurumHareketleri
                .Where(x => x.IsEmriId == isEmriId)
                .OrderBy(x => x.Tarih)
                .ThenBy(x => x.Id);
            return query.ToList();
        }

        public IsEmriDurumHareketi SonIsEmriDurumHareketiniBul(int isEmriId)
        {
            // Take(1) with FirstOrDefault gives null, not an exception, when the work order has no
            // rows.
            IQueryable<IsEmriDurumHareketi> query = DbContext.IsEmriDurumHareketleri
                .Where(x => x.IsEmriId == isEmriId)
                .OrderByDescending(x => x.Id)
                .Take(1);
            return query.FirstOrDefault();
        }

        public bool IsEmrininBasladiDurumHareketiVarMi(int isEmriId)
        {
            
            return DbContext.IsEmriDurumHareketleri.Any(x => x.IsEmriId == isEmriId && x.Islem==IsEmriDurumu.Basladi);
        }

        public IsEmriDurumHareketi SonIstasyonKapaliOlmayanIsEmriHareketiniBul(int isEmriId)
        {
            // Rows whose Islem is IstasyonKapali are skipped, so the result is the newest other
            // row of the order.
            IQueryable<IsEmriDurumHareketi> query = DbContext.IsEmriDurumHareketleri
                .Where(x => x.IsEmriId == isEmriId && x.Islem!=IsEmriDurumu.IstasyonKapali)
                .OrderByDescending(x => x.Id)
                .Take(1);
            return query.FirstOrDefault();
        }

        public IsEmriDurumHareketi SonIsEmriDurumHareketiniIstasyonIdIleBul(int istasyonId)
        {
            // Keyed by station across all work orders, not by a single order.
            IQueryable<IsEmriDurumHareketi> query = DbContext.IsEmriDurumHareketleri
                .Where(x => x.IstasyonId == istasyonId)
                .OrderByDescending(x => x.Id)
                .Take(1);
            return query.FirstOrDefault();
        }
    }
}
