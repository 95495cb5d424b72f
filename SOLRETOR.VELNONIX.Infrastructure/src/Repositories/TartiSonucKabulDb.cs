/*
 * Queries TartiSonucKabul records by id, by production and operation, by production and product,
 * and by date range for one firm, optionally narrowed to one scale. The firm is not stored on
 * these records. The two date methods therefore join them to Uretimler on UretimId and keep only
 * productions whose FirmaNo matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Extensions.Logging;

using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class TartiSonucKabulDb : Repository<TartiSonucKabul>
    {
        public TartiSonucKabulDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {

        }

        public TartiSonucKabul IdIleBul(int id) 
        {
            return DbContext.TartiSonucKabuller.FirstOrDefault(x=> x.Id== id);    
        }

        public List<TartiSonucKabul> UrerimIdVeOperasyonIdIleBul(int uretimId,int operasyonId) 
        {
            return DbContext.TartiSonucKabuller.Where(x => x.UretimId == uretimId && x.OperasyonId == operasyonId).ToList();
        }

        public List<TartiSonucKabul> UrerimIdVeMamulIdIleBul(int uretimId, int mamulId)
        {
            return DbContext.TartiSonucKabuller.Where(x => x.UretimId == uretimId && x.MamulId == mamulId).ToList();
        }

        /// <summary>
        /// This is an inner join, so a record whose UretimId matches no Uretim of this firm is
        /// dropped. Both ends of the range are inclusive and compare full DateTime values. A bit at
        /// midnight therefore leaves out weighings made later that day.
        /// </summary>
        public List<TartiSonucKabul> TarihVeFirmaFiltresiyle(DateTime bas, DateTime bit, string firmaNo)
        {
            return DbContext.TartiSonucKabuller
            .Join(
                DbContext.Uretimler.Where(u => u.FirmaNo == firmaNo),
                k => k.UretimId,
                u => u.Id,
                (k, u) => k)
             .Where(k => k.TartimTarihi >= bas && k.TartimTarihi <= bit)
             .ToList();
        }

        /// <summary>
        /// Uses the same firm join and inclusive range as TarihVeFirmaFiltresiyle, and also
        /// requires TartiId to equal tartiId.
        /// </summary>
        public List<TartiSonucKabul> TartiFiltresiyle(DateTime bas, DateTime bit, int tartiId, string firmaNo)
        {
            return DbContext.TartiSonucKabuller
               .Join(
                   DbContext.Uretimler.Where(u => u.FirmaNo == firmaNo),
                   k => k.UretimId,
                   u => u.Id,
                   (k, u) => k)
               .Where(k => k.TartiId==tartiId && k.TartimTarihi >= bas && k.TartimTarihi <= bit)
               .ToList();
        }

    }
}
