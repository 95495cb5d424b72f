/*
 * Entity Framework queries over the machine movement rows in DbContext.MakineHareketleri, supplied
 * by the Repository base class. They list a work order's movements, fetch a machine's latest or
 * second-latest movement, filter by production ids, and turn stop rows into running-time view
 * models. Filters and ordering are built as LINQ on the DbContext and run in the database when
 * ToList or FirstOrDefault is called. Date bounds are added only when they have a value, and both
 * are inclusive.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    #region adonet

    #endregion

    #region entityframework
    public class MakineHareketiDb : Repository<MakineHareketi>
    {
        public MakineHareketiDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }
        public List<MakineHareketi> IsEmriIdIleBul(int isEmriId)
        {
            // The rows are grouped by machine and put in time order within each machine. Id breaks
            // ties between rows with the same Tarih, so the order is stable.
            return DbContext.MakineHareketleri.Where(x => x.IsEmriId == isEmriId).OrderBy(x => x.MakineId).ThenBy(x => x.Tarih).ThenBy(x => x.Id).ToList();
        }

        public MakineHareketi SonMakineHareketiniBul(int isEmriId, int makineId)
        {
            // "Last" means the highest Id, not the latest Tarih. The result is null when the work
            // order and machine have no movement.
            return DbContext.MakineHareketleri.Where(x => x.IsEmriId == isEmriId && x.MakineId == makineId).OrderByDescending(x => x.Id).FirstOrDefault();
        }

        public MakineHareketi SondanBirOncekiMakineHareketiniBul(int isEmriMakineId)
        {
            // Skip(1) drops the newest row by Id. For rows with Ids 5, 8 and 12 the result is Id
            // 8. The result is null when fewer than two rows exist.
            return DbContext.MakineHareketleri.Where(x => x.IsEmriMakineId == isEmriMakineId).OrderByDescending(x => x.Id).Skip(1).FirstOrDefault();
        }
        public List<MakineHareketi> UretimIdlerIleBul(List<int> uretimIdler, DateTime? baslangic, DateTime? bitis)
        {
            // A null or empty id list returns an empty list without querying. This also keeps
            // Contains from ever receiving null.
            if (uretimIdler == null || uretimIdler.Count == 0) return new List<MakineHareketi>();

            var query = DbContext.MakineHareketleri.Where(x => uretimIdler.Contains(x.UretimId));
            if (baslangic.HasValue) query = query.Where(x => x.Tarih >= baslangic.Value);
            if (bitis.HasValue) query = query.Where(x => x.Tarih <= bitis.Value);

            return query.ToList();
        }
    
        /// <summary>
        /// Running periods of the machine between the dates (each bound inclusive and applied only
        /// when given). A stop movement carries the time since the start before it, so the stop
        /// rows are the running periods. A non-blank operasyonAdi keeps only movements of
        /// operations whose name contains it.
        /// </summary>
        public List<MakineCalismaSuresiViewModel> ToplamCalismaSuresiniHesapla(int makineId, DateTime? baslangic, DateTime? bitis, string operasyonAdi)
        {
            var query = DbContext.MakineHareketleri.Where(x => x.MakineId == makineId && x.Islem == MakineDurumu.Durdu);
            if (baslangic.HasValue) query = query.Where(x => x.Tarih >= baslangic.Value);
            if (bitis.HasValue) query = query.Where(x => x.Tarih <= bitis.Value);
            if (!string.IsNullOrWhiteSpace(operasyonAdi)) query = query.Where(x => x.OperasyonAdi.Contains(operasyonAdi));

            // The view model's Id is filled with the machine id, not the movement id, so every row
            // in the result carries the same Id.
            return query.OrderBy(x => x.Tarih).ThenBy(x => x.Id).Select(x => new MakineCalismaSuresiViewModel
            {
                Id = x.MakineId,
                Kod = x.MakineKodu,
                Aciklama = x.MakineAciklamasi,
                DevirHizi = x.DevirHizi,
                SureGun = x.SureGun,
                SureSaat = x.SureSaat,
                SureDakika = x.SureDakika,
                SureSaniye = x.SureSaniye
            }).ToList();
        }
}
    #endregion
}
