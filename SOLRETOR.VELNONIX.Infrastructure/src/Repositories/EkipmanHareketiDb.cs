/*
 * Queries EkipmanHareketi movements in three ways: all movements of a work order, the last
 * movement of one machine and equipment pair, and the stop movements of one equipment. Each method
 * only reads the shared context and returns either a list or a single row; none of them writes.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class EkipmanHareketiDb : Repository<EkipmanHareketi>
    {
        public EkipmanHareketiDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<EkipmanHareketi> IsEmriIdIleBul(int isEmriId)
        {
            // Rows of the same machine come together, then those of the same equipment, in date
            // order, with Id breaking ties between equal dates.
            return DbContext.EkipmanHareketleri
                .Where(x => x.IsEmriId == isEmriId)
                .OrderBy(x => x.MakineId)
                .ThenBy(x => x.EkipmanId)
                .ThenBy(x => x.Tarih)
                .ThenBy(x => x.Id)
                .ToList();
        }

        public EkipmanHareketi SonEkipmanHareketiniBul(int isEmriId, int makineId, int ekipmanId)
        {
            // The latest row is picked by highest Id, not by Tarih; the result is null when the
            // pair has no movement in this work order.
            return DbContext.EkipmanHareketleri
                .Where(x => x.IsEmriId == isEmriId && x.MakineId == makineId && x.EkipmanId == ekipmanId)
                .OrderByDescending(x => x.Id)
                .FirstOrDefault();
        }
    
        /// <summary>
        /// Running periods of the equipment between the dates (each bound inclusive and applied only
        /// when given). A stop movement carries the time since the start before it, so the stop
        /// rows are the running periods. A non-blank operasyonAdi keeps only movements of
        /// operations whose name contains it.
        /// </summary>
        public List<EkipmanCalismaSuresiViewModel> ToplamCalismaSuresiniHesapla(int ekipmanId, DateTime? baslangic, DateTime? bitis, string operasyonAdi)
        {
            var query = DbContext.EkipmanHareketleri.Where(x => x.EkipmanId == ekipmanId && x.Islem == MakineDurumu.Durdu);
            if (baslangic.HasValue) query = query.Where(x => x.Tarih >= baslangic.Value);
            if (bitis.HasValue) query = query.Where(x => x.Tarih <= bitis.Value);
            // Each filter is added only when its argument is given, so with no dates and a blank
            // name every stop movement of the equipment is returned.
            if (!string.IsNullOrWhiteSpace(operasyonAdi)) query = query.Where(x => x.OperasyonAdi.Contains(operasyonAdi));

            // The duration parts are copied as stored on each row and are not summed here; the
            // view model's Id holds the equipment's Id.
            return query.OrderBy(x => x.Tarih).ThenBy(x => x.Id).Select(x => new EkipmanCalismaSuresiViewModel
            {
                Id = x.EkipmanId,
                Kod = x.EkipmanKodu,
                Aciklama = x.EkipmanAciklamasi,
                DevirHizi = x.DevirHizi,
                SureGun = x.SureGun,
                SureSaat = x.SureSaat,
                SureDakika = x.SureDakika,
                SureSaniye = x.SureSaniye
            }).ToList();
        }
}
}
