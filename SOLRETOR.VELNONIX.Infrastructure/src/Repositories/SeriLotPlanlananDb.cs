/*
 * Manages planned serial and lot records (SeriLotPlanlanan) that belong to a production (Uretim).
 * The read queries are scoped by the production's firm and period, or by one of its foreign keys,
 * and can count or find the latest finished-product codes. EkleGuncelleSil and Sil share a rule:
 * before a planned row is deleted, the UretimSeriLot, IsEmriMalzemeHareketi and KabulSevk rows
 * that point at it have that reference set to null. This keeps the links from being left on
 * deleted rows.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class SeriLotPlanlananDb : Repository<SeriLotPlanlanan>
    {
        public SeriLotPlanlananDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory) { }

        public List<SeriLotPlanlanan> Bul(short firmaNo, short donemNo, SeriLotPlanlananFiltre filtre)
        {
            string firmaNoStr = firmaNo.ToString();
            // Uretim.FirmaNo is compared as text, so the short is turned into a string first. For
            // example, firm 1 is matched as "1".
            IQueryable<SeriLotPlanlanan> query = DbContext.SeriLotPlanlananlar.Where(x => x.Uretim.FirmaNo == firmaNoStr && x.Uretim.DonemNo == donemNo);
            // The related entities are loaded only when their filter flag is exactly true.
            if (filtre.UretimiDahilEt == true) { query = query.Include(x => x.Uretim); }
            if (filtre.UretimMamuluDahilEt == true) { query = query.Include(x => x.UretimMamul); }
            if (filtre.UretimSarfiDahilEt == true) { query = query.Include(x => x.UretimSarf); }
            return filtre.Uygula(query).ToList();
        }

        public SeriLotPlanlanan IdIleBul(int id)
        {
            return DbContext.SeriLotPlanlananlar.FirstOrDefault(x => x.Id == id);
        }

        public List<SeriLotPlanlanan> UretimIdIleBul(int uretimId)
        {
            return DbContext.SeriLotPlanlananlar.Where(x => x.UretimId == uretimId).ToList();
        }

        public List<SeriLotPlanlanan> UretimIdleriIleBul(List<int> uretimIdleri)
        {
            return DbContext.SeriLotPlanlananlar.Where(x => uretimIdleri.Contains(x.UretimId)).ToList();
        }

        public List<SeriLotPlanlanan> UretimMamulIdIleBul(int uretimMamulId)
        {
            return DbContext.SeriLotPlanlananlar.Where(x => x.UretimMamulId == uretimMamulId).ToList();
        }

        public List<SeriLotPlanlanan> UretimSarfIdIleBul(int uretimSarfId)
        {
            return DbContext.SeriLotPlanlananlar.Where(x => x.UretimSarfId == uretimSarfId).ToList();
        }

        public string SonMamulSeriLotNumarasiAl(short firmaNo, short donemNo, SeriNoLotTuru tur, int? malzemeId)
        {
            string firmaNoStr = firmaNo.ToString();
            // The query keeps only finished-product (Mamul) rows of the given serial or lot type.
            IQueryable<SeriLotPlanlanan> query = DbContext.SeriLotPlanlananlar.Where(x => x.Uretim.FirmaNo == firmaNoStr && x.Uretim.DonemNo == donemNo).Where(x => x.KayitTuru == UretimSeriLotKayitTuru.Mamul && x.SeriLotTuru == tur);
            // A null or non-positive malzemeId leaves the query open to every material.
            if (malzemeId != null && malzemeId > 0) { query = query.Where(x => x.MalzemeId == malzemeId.Value); }
            // The maximum is taken over the code as a string, so the order is textual. For
            // example, "9" ranks above "10". If no rows match, the result is null rather than an
            // exception.
            return query.Max(x => x.SeriLotKodu);
        }

        public int BugunMamulSeriLotAdediAl(short firmaNo, short donemNo, SeriNoLotTuru tur, int? malzemeId)
        {
            // The day is counted as the half-open range from local midnight to the next midnight,
            // judged by the production's KayitTarihi. For example, a record made at 23:59 counts
            // for that day, while one made at 00:00 the next day does not.
            DateTime today = DateTime.Today;
            DateTime tomorrow = today.AddDays(1);
            string firmaNoStr = firmaNo.ToString();
            IQueryable<SeriLotPlanlanan> query = DbContext.SeriLotPlanlananlar.Where(x => x.Uretim.FirmaNo == firmaNoStr && x.Uretim.DonemNo == donemNo).Where(x => x.KayitTuru == UretimSeriLotKayitTuru.Mamul && x.SeriLotTuru == tur).Where(x => x.Uretim.KayitTarihi >= today && x.Uretim.KayitTarihi < tomorrow);
            if (malzemeId != null && malzemeId > 0) { query = query.Where(x => x.MalzemeId == malzemeId.Value); }
            return query.Count();
        }

        /// <summary>
        /// Each incoming row is tied to uretimId and marked Added if its Id is 0, or Modified
        /// otherwise. Stored rows whose Id is missing from the list are marked Deleted. The rows
        /// are loaded before this marking starts.
        /// </summary>
        public void EkleGuncelleSil(int uretimId, List<SeriLotPlanlanan> seriLotlar)
        {
            List<SeriLotPlanlanan> seriLotlarDb = UretimIdIleBul(uretimId);

            foreach (SeriLotPlanlanan seriLotPlanlanan in seriLotlar)
            {
                seriLotPlanlanan.UretimId = uretimId;
                DurumAta(seriLotPlanlanan, seriLotPlanlanan.Id == 0 ? EntityState.Added : EntityState.Modified, x => x.Id);
            }

            // Matching is done by Id only. New rows with Id 0 therefore never match a stored row,
            // so they can never stop a deletion.
            List<SeriLotPlanlanan> silinecekler = new List<SeriLotPlanlanan>(seriLotlarDb.Where(x => !seriLotlar.Any(y => y.Id == x.Id)));

            if (silinecekler.Count > 0)
            {
                List<int> silinecekPlanlananIdleri = new List<int>(silinecekler.Select(x => x.Id));
                // The links must be cleared before the Deleted state is set, so that no dependent
                // row is left referring to a removed plan.
                BagliGerceklesenKayitlariCoz(silinecekPlanlananIdleri);
                BagliKabulSatirlarininPlanBaginiKopar(silinecekPlanlananIdleri);

                silinecekler.ForEach(x => DurumAta(x, EntityState.Deleted, y => y.Id));
            }
        }

        public void BagliGerceklesenKayitlariCoz(List<int> planlananIdleri)
        {
            // A null or empty list returns at once, which avoids a query with an empty Contains.
            if (planlananIdleri == null || planlananIdleri.Count == 0) { return; }
            // The matching rows are materialised with ToList, so each one can be changed and
            // re-marked while the loop runs.
            foreach (UretimSeriLot uretimSeriLot in DbContext.UretimSeriLotlar.Where(x => x.PlanlananId != null && planlananIdleri.Contains(x.PlanlananId.Value)).ToList())
            {
                uretimSeriLot.PlanlananId = null;
                DurumAta(uretimSeriLot, EntityState.Modified, x => x.Id);
            }
        }

        public void BagliKabulSatirlarininPlanBaginiKopar(List<int> planlananIdleri)
        {
            if (planlananIdleri == null || planlananIdleri.Count == 0) { return; }
            // Material movements and acceptance or dispatch rows are detached in the same way.
            // Each row that refers to a given plan Id has that reference nulled and is marked
            // Modified.
            foreach (IsEmriMalzemeHareketi hareket in DbContext.IsEmriMalzemeHareketleri.Where(x => x.SeriLotPlanlananId != null && planlananIdleri.Contains(x.SeriLotPlanlananId.Value)).ToList())
            {
                hareket.SeriLotPlanlananId = null;
                DurumAta(hareket, EntityState.Modified, x => x.Id);
            }
            foreach (KabulSevk kabulSevk in DbContext.KabulSevkler.Where(x => x.SeriLotPlanlananId != null && planlananIdleri.Contains(x.SeriLotPlanlananId.Value)).ToList())
            {
                kabulSevk.SeriLotPlanlananId = null;
                DurumAta(kabulSevk, EntityState.Modified, x => x.Id);
            }
        }

        public void Sil(List<SeriLotPlanlanan> seriLotlar)
        {
            // A null or empty list does nothing. Otherwise the links are cleared first, and then
            // each row goes to the base single-entity Sil.
            if (seriLotlar == null || seriLotlar.Count == 0) { return; }
            List<int> planlananIdleri = seriLotlar.Select(x => x.Id).ToList();
            BagliGerceklesenKayitlariCoz(planlananIdleri);
            BagliKabulSatirlarininPlanBaginiKopar(planlananIdleri);
            seriLotlar.ForEach(x => base.Sil(x));
        }
    }
}
