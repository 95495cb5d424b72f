/*
 * Repository over the EF Core context for IsEmriPlanlamaGrup records and their IsEmriPlanlamaParca
 * records. Its reads load groups and parts by work order, id or time window, and it finds parts
 * that overlap in time on a station, machine or operator. It also finds the latest end time for an
 * operation and summarises the planned work orders that use a special shift. Add, update and
 * delete methods only set entity states on the shared context, so nothing reaches the database
 * until the caller saves the context. Deletion runs from IsEmriPlanlamasiniSil to GrupSil to
 * GrupParcalariniSil to ParcaSil.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class IsEmriPlanlamaDb : Repository<IsEmriPlanlamaGrup>
    {
        public IsEmriPlanlamaDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {
        }

        /// <summary>
        /// Eager-loads Parcalar on each group and returns the groups in GrupNo order; the list is
        /// empty when the work order has no groups.
        /// </summary>
        public List<IsEmriPlanlamaGrup> IsEmriIdIleBul(int isEmriId)
        {
            return DbContext.IsEmriPlanlamaGruplar
                .Where(x => x.IsEmriId == isEmriId)
                .Include(x => x.Parcalar)
                .OrderBy(x => x.GrupNo)
                .ToList();
        }

        /// <summary>
        /// Returns null when no group has this id; otherwise the group comes with its Parcalar
        /// loaded.
        /// </summary>
        public IsEmriPlanlamaGrup GrupIdIleBul(int grupId)
        {
            return DbContext.IsEmriPlanlamaGruplar
                .Include(x => x.Parcalar)
                .FirstOrDefault(x => x.Id == grupId);
        }

        public IsEmriPlanlamaParca ParcaIdIleBul(int parcaId)
        {
            return DbContext.IsEmriPlanlamaParcalar
                .FirstOrDefault(x => x.Id == parcaId);
        }

        /// <summary>
        /// Casting to int? makes Max return null instead of throwing when the work order has no
        /// groups, so the first group gets 1. With group numbers 1 and 3 the result is 4; gaps are
        /// never reused.
        /// </summary>
        public int SonrakiGrupNo(int isEmriId)
        {
            return DbContext.IsEmriPlanlamaGruplar
                .Where(x => x.IsEmriId == isEmriId)
                .Select(x => (int?)x.GrupNo)
                .Max()
                .GetValueOrDefault() + 1;
        }

        public List<IsEmriPlanlamaParca> IsEmriIdleriIleParcalariBul(List<int> isEmriIdler)
        {
            // The guard skips the query for a null or empty id list. Otherwise Contains becomes an
            // IN filter, and results are ordered by work order, then ParcaNo.
            if (isEmriIdler == null || isEmriIdler.Count == 0)
            {
                return new List<IsEmriPlanlamaParca>();
            }

            return DbContext.IsEmriPlanlamaParcalar
                .Where(x => isEmriIdler.Contains(x.IsEmriId))
                .OrderBy(x => x.IsEmriId)
                .ThenBy(x => x.ParcaNo)
                .ToList();
        }

        /// <summary>
        /// Takes three queries: parts on this special shift that end after an, then their work
        /// orders, then those orders' UretimNo values. Each planned work order becomes one row.
        /// </summary>
        public List<OzelVardiyaPlanKullanimi> OzelVardiyayiKullananPlanliIsEmirleri(int ozelVardiyaId, DateTime an)
        {
            // The filter Bitis > an keeps parts that are still running or still to come at an; a
            // part that ends exactly at an is left out.
            var parcalar = DbContext.IsEmriPlanlamaParcalar
                .Where(x => x.OzelVardiyaId == ozelVardiyaId && x.Bitis > an)
                .Select(x => new
                {
                    x.IsEmriId,
                    x.Baslangic,
                    x.Bitis
                })
                .ToList();

            if (parcalar.Count == 0)
            {
                return new List<OzelVardiyaPlanKullanimi>();
            }

            var isEmriIdleri = parcalar
                .Select(x => x.IsEmriId)
                .Distinct()
                .ToList();

            // Only work orders whose PlanlamaDurumu is Planlandi are kept, so parts that belong to
            // any other work order drop out of the result.
            var isEmirleri = DbContext.IsEmirleri
                .Where(x => isEmriIdleri.Contains(x.Id) &&
                            x.PlanlamaDurumu == UretimPlanlamaDurumu.Planlandi)
                .Select(x => new
                {
                    x.Id,
                    x.UretimId,
                    x.OperasyonSirasi,
                    x.OperasyonAdi,
                    x.IstasyonAdi
                })
                .ToList();

            var uretimIdleri = isEmirleri
                .Select(x => x.UretimId)
                .Distinct()
                .ToList();

            var uretimNolari = DbContext.Uretimler
                .Where(x => uretimIdleri.Contains(x.Id))
                .Select(x => new
                {
                    x.Id,
                    x.UretimNo
                })
                .ToDictionary(x => x.Id, x => x.UretimNo);

            return isEmirleri
                .Select(isEmri =>
                {
                    // Every work order here was found through its own ids in parcalar, so this
                    // list is never empty and Min and Max below cannot throw.
                    var ilgiliParcalar = parcalar
                        .Where(x => x.IsEmriId == isEmri.Id)
                        .ToList();

                    return new OzelVardiyaPlanKullanimi
                    {
                        IsEmriId = isEmri.Id,
                        UretimId = isEmri.UretimId,
                        UretimNo = uretimNolari.TryGetValue(isEmri.UretimId, out var uretimNo)
                            ? uretimNo ?? string.Empty
                            : string.Empty,
                        OperasyonSirasi = isEmri.OperasyonSirasi,
                        OperasyonAdi = isEmri.OperasyonAdi ?? string.Empty,
                        IstasyonAdi = isEmri.IstasyonAdi ?? string.Empty,
                        PlanBaslangic = ilgiliParcalar.Min(x => x.Baslangic),
                        PlanBitis = ilgiliParcalar.Max(x => x.Bitis),
                        ParcaSayisi = ilgiliParcalar.Count
                    };
                })
                .OrderBy(x => x.PlanBaslangic)
                .ToList();
        }

        /// <summary>
        /// Half-open overlap test. A part from 08:00 to 10:00 checked against 10:00 to 12:00 gives
        /// 08&lt;12 true and 10&lt;10 false, so it is excluded because intervals that only touch do
        /// not overlap.
        /// </summary>
        public List<IsEmriPlanlamaParca> TarihAraligiIleBul(DateTime baslangic, DateTime bitis)
        {
            return DbContext.IsEmriPlanlamaParcalar
                .Where(x => x.Baslangic < bitis && baslangic < x.Bitis)
                .OrderBy(x => x.Baslangic)
                .ToList();
        }

        public List<IsEmriPlanlamaParca> DoluParcalariBul(
            DateTime baslangic,
            DateTime bitis,
            int? istasyonId = null,
            int? makineId = null,
            int? operatorNo = null,
            int? haricTutulacakGrupId = null,
            int? haricTutulacakIsEmriId = null)
        {
            // With no station, machine or operator given, the method returns an empty list instead
            // of every overlapping part.
            if (!istasyonId.HasValue && !makineId.HasValue && !operatorNo.HasValue)
            {
                return new List<IsEmriPlanlamaParca>();
            }

            var sorgu = DbContext.IsEmriPlanlamaParcalar
                .Where(x => x.Baslangic < bitis && baslangic < x.Bitis);

            // Each resource filter that is given is ANDed on, so a part must match all of them.
            if (istasyonId.HasValue)
            {
                sorgu = sorgu.Where(x => x.IstasyonId == istasyonId.Value);
            }

            if (makineId.HasValue)
            {
                sorgu = sorgu.Where(x => x.MakineId == makineId.Value);
            }

            if (operatorNo.HasValue)
            {
                sorgu = sorgu.Where(x => x.OperatorNo == operatorNo.Value);
            }

            // The two exclusion filters remove parts of that group or work order even when they
            // overlap.
            if (haricTutulacakGrupId.HasValue)
            {
                sorgu = sorgu.Where(x => x.PlanlamaGrupId != haricTutulacakGrupId.Value);
            }

            if (haricTutulacakIsEmriId.HasValue)
            {
                sorgu = sorgu.Where(x => x.IsEmriId != haricTutulacakIsEmriId.Value);
            }

            return sorgu
                .OrderBy(x => x.Baslangic)
                .ToList();
        }

        /// <summary>
        /// Has no time filter. The navigation to IsEmri becomes a join, and the nullable cast makes
        /// Max return null when no part matches.
        /// </summary>
        public DateTime? SonBitisTarihiniBul(
            int operasyonId,
            int? istasyonId = null,
            int? makineId = null,
            int? operatorNo = null,
            int? haricTutulacakIsEmriId = null)
        {
            var sorgu = DbContext.IsEmriPlanlamaParcalar
                .Where(x => x.IsEmri.OperasyonId == operasyonId);

            if (istasyonId.HasValue)
            {
                sorgu = sorgu.Where(x => x.IstasyonId == istasyonId.Value);
            }

            if (makineId.HasValue)
            {
                sorgu = sorgu.Where(x => x.MakineId == makineId.Value);
            }

            if (operatorNo.HasValue)
            {
                sorgu = sorgu.Where(x => x.OperatorNo == operatorNo.Value);
            }

            if (haricTutulacakIsEmriId.HasValue)
            {
                sorgu = sorgu.Where(x => x.IsEmriId != haricTutulacakIsEmriId.Value);
            }

            return sorgu
                .Select(x => (DateTime?)x.Bitis)
                .Max();
        }

        /// <summary>
        /// Setting State on an entry affects only this entity, so parts in the group's Parcalar are
        /// not added by this call and need ParcaEkle.
        /// </summary>
        public void GrupEkle(IsEmriPlanlamaGrup grup)
        {
            DbContext.Entry(grup).State = EntityState.Added;
        }

        public void GrupGuncelle(IsEmriPlanlamaGrup grup)
        {
            // Modified marks every property as changed, so saving writes all of the group's
            // columns.
            DbContext.Entry(grup).State = EntityState.Modified;
        }

        public void ParcaEkle(IsEmriPlanlamaParca parca)
        {
            DbContext.Entry(parca).State = EntityState.Added;
        }

        public void ParcaGuncelle(IsEmriPlanlamaParca parca)
        {
            DbContext.Entry(parca).State = EntityState.Modified;
        }

        public void ParcaSil(IsEmriPlanlamaParca parca)
        {
            DbContext.Entry(parca).State = EntityState.Deleted;
        }

        /// <summary>
        /// Loads the group's parts into memory and marks each one Deleted through ParcaSil.
        /// </summary>
        public void GrupParcalariniSil(int grupId)
        {
            DbContext.IsEmriPlanlamaParcalar
                .Where(x => x.PlanlamaGrupId == grupId)
                .ToList()
                .ForEach(ParcaSil);
        }

        /// <summary>
        /// Parts are marked before the group is looked up. If no group has this id, its parts are
        /// still marked for deletion.
        /// </summary>
        public void GrupSil(int grupId)
        {
            GrupParcalariniSil(grupId);

            var grup = DbContext.IsEmriPlanlamaGruplar
                .FirstOrDefault(x => x.Id == grupId);

            if (grup != null)
            {
                DbContext.Entry(grup).State = EntityState.Deleted;
            }
        }

        /// <summary>
        /// Only parts linked through PlanlamaGrupId to this work order's groups are removed. A part
        /// with this IsEmriId but a group of another work order is left alone.
        /// </summary>
        public void IsEmriPlanlamasiniSil(int isEmriId)
        {
            DbContext.IsEmriPlanlamaGruplar
                .Where(x => x.IsEmriId == isEmriId)
                .Select(x => x.Id)
                .ToList()
                .ForEach(GrupSil);
        }
    }
}
