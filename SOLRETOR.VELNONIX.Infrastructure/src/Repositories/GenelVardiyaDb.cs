/*
 * Entity Framework repository for GenelVardiya records and the link rows hanging off them: working
 * hours, working intervals, stations and operators. Read methods return either bare rows or rows
 * with child collections loaded through Include. The save methods only set entity states on the
 * shared DbContext and never commit, so a later save on that same context is needed for any add,
 * update or delete to reach the database. Link tables are rewritten by marking every existing row
 * Deleted and adding the new set.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class GenelVardiyaDb : Repository<GenelVardiya>
    {
        public GenelVardiyaDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory) { }

        public List<GenelVardiya> Listele()
        {
            // The first ToList loads every row, so the sort by SiraNo and then Baslangic runs in
            // memory rather than in SQL.
            return DbContext.GenelVardiyalar.ToList().OrderBy(x => x.SiraNo).ThenBy(x => x.Baslangic).ToList();
        }
        public List<GenelVardiya> AktifOlanlariListele()
        {
            // The Aktif filter runs in the database, but the ordering is done in memory after
            // loading.
            return DbContext.GenelVardiyalar.Where(x => x.Aktif).ToList().OrderBy(x => x.SiraNo).ThenBy(x => x.Baslangic).ToList();
        }
        public GenelVardiya IdIleBul(int id)
        {
            // Returns null when no row matches, and no child collections are loaded.
            return DbContext.GenelVardiyalar.FirstOrDefault(x => x.Id == id);
        }
        public GenelVardiya DetayliBul(int id)
        {
            // ThenInclude loads the CalismaAraligi entity behind each link row, so callers can
            // read interval details without another query.
            return DbContext.GenelVardiyalar
                .Include(x => x.CalismaSaatleri)
                .Include(x => x.CalismaAraliklari)
                .ThenInclude(x => x.CalismaAraligi)
                .Include(x => x.Istasyonlar)
                .Include(x => x.Operatorler)
                .FirstOrDefault(x => x.Id == id);
        }
        public List<GenelVardiya> AktifOlanlariDetayliListele()
        {
            // Sorted only by SiraNo in SQL; unlike AktifOlanlariListele, there is no Baslangic
            // tiebreak.
            return DbContext.GenelVardiyalar
                .Where(x => x.Aktif)
                .Include(x => x.CalismaSaatleri)
                .Include(x => x.CalismaAraliklari)
                .ThenInclude(x => x.CalismaAraligi)
                .Include(x => x.Istasyonlar)
                .Include(x => x.Operatorler)
                .OrderBy(x => x.SiraNo)
                .ToList();
        }
        public List<GenelVardiya> IstasyonIdIleBul(int istasyonId)
        {
            // Starts from the station link table and projects to the linked vardiya, so only
            // shifts tied to this station are returned, and only active ones.
            return DbContext.GenelVardiyaIstasyonlar
                .Where(x => x.IstasyonId == istasyonId)
                .Include(x => x.GenelVardiya)
                .Include(x => x.GenelVardiya)
                .Select(x => x.GenelVardiya)
                .Where(x => x.Aktif)
                .ToList();
        }
        public bool AdKullanimdaMi(string ad, int? haricTutulacakId = null)
        {
            // A null exclusion becomes 0, so every row whose Id is not 0 is compared. When
            // renaming shift 5, pass 5 so its own current name does not count as a clash.
            var haricId = haricTutulacakId ?? 0;
            return DbContext.GenelVardiyalar.Any(x => x.Ad == ad && x.Id != haricId);
        }
        public bool PlanlamadaKullanilmisMi(int genelVardiyaId)
        {
            // True if any planning part references this shift.
            return DbContext.IsEmriPlanlamaParcalar.Any(x => x.GenelVardiyaId == genelVardiyaId);
        }
        public List<string> CalismaAraligiKullananVardiyaAdlari(int calismaAraligiId)
        {
            // Joins each link row to its shift and keeps the name; Distinct collapses repeated
            // names.
            return DbContext.GenelVardiyaCalismaAraliklari
                .Where(x => x.CalismaAraligiId == calismaAraligiId)
                .Join(DbContext.GenelVardiyalar, bag => bag.GenelVardiyaId, vardiya => vardiya.Id, (bag, vardiya) => vardiya.Ad)
                .Distinct()
                .ToList();
        }
        public List<GenelVardiyaCalismaSaati> CalismaSaatleriniAl(int genelVardiyaId)
        {
            return DbContext.GenelVardiyaCalismaSaatleri
                .Where(x => x.GenelVardiyaId == genelVardiyaId)
                .OrderBy(x => x.Gun)
                .ToList();
        }

        public void CalismaSaatleriniKaydet(int genelVardiyaId, List<GenelVardiyaCalismaSaati> saatler)
        {
            saatler = saatler ?? new List<GenelVardiyaCalismaSaati>();
            // AsNoTracking keeps these existing rows out of the change tracker, so incoming
            // entities and the delete stubs below can be attached with the same keys without a
            // tracking conflict.
            var mevcutIdler = DbContext.GenelVardiyaCalismaSaatleri
                .Where(x => x.GenelVardiyaId == genelVardiyaId)
                .AsNoTracking()
                .Select(x => x.Id)
                .ToList();

            foreach (var saat in saatler)
            {
                // Overwrites the owner so every saved row belongs to this shift, whatever the
                // caller set.
                saat.GenelVardiyaId = genelVardiyaId;
                // Id 0 marks a new row; any other Id is attached as Modified, which updates all of
                // its columns.
                if (saat.Id == 0)
                {
                    DbContext.Entry(saat).State = EntityState.Added;
                }
                else
                {
                    DbContext.Entry(saat).State = EntityState.Modified;
                }
            }

            // Existing ids missing from the incoming list are deleted through key-only stubs.
            // Example: existing {3,4,7}, incoming ids {0,4}: the 0 row is added, 4 is modified,
            // and 3 and 7 are deleted.
            mevcutIdler.Where(id => !saatler.Any(x => x.Id == id))
                .ToList()
                .ForEach(id => DbContext.Entry(new GenelVardiyaCalismaSaati() { Id = id, GenelVardiyaId = genelVardiyaId }).State = EntityState.Deleted);
        }

        public void CalismaAraliklariniKaydet(int genelVardiyaId, List<int> calismaAraligiIdleri)
        {
            // Duplicates are removed so the same pair is not added twice. A null list becomes
            // empty, which leaves every existing link deleted.
            calismaAraligiIdleri = calismaAraligiIdleri?.Distinct().ToList() ?? new List<int>();
            // Full replace: every current link for the shift is marked Deleted before the new set
            // is added.
            DbContext.GenelVardiyaCalismaAraliklari
                .Where(x => x.GenelVardiyaId == genelVardiyaId)
                .ToList()
                .ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);
            foreach (var calismaAraligiId in calismaAraligiIdleri)
            {
                DbContext.Entry(new GenelVardiyaCalismaAraligi()
                {
                    GenelVardiyaId = genelVardiyaId,
                    CalismaAraligiId = calismaAraligiId
                }).State = EntityState.Added;
            }
        }

        public void IstasyonlariKaydet(int genelVardiyaId, List<int> istasyonIdleri)
        {
            // Same replace pattern as the interval links: duplicates dropped, null treated as
            // empty.
            istasyonIdleri = istasyonIdleri?.Distinct().ToList() ?? new List<int>();
            DbContext.GenelVardiyaIstasyonlar
                .Where(x => x.GenelVardiyaId == genelVardiyaId)
                .ToList()
                .ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);
            foreach (var istasyonId in istasyonIdleri)
            {
                DbContext.Entry(new GenelVardiyaIstasyon()
                {
                    GenelVardiyaId = genelVardiyaId,
                    IstasyonId = istasyonId
                }).State = EntityState.Added;
            }
        }
        public List<int> IstasyonunVardiyaIdleriniBul(int istasyonId)
        {
            // Distinct guards against repeated shift ids when a station is linked more than once.
            return DbContext.GenelVardiyaIstasyonlar
                .Where(x => x.IstasyonId == istasyonId)
                .Select(x => x.GenelVardiyaId)
                .Distinct()
                .ToList();
        }
        public Dictionary<int, int> IstasyonBagiSayilari(List<int> genelVardiyaIdleri)
        {
            // An empty or null list returns an empty dictionary without querying.
            if (genelVardiyaIdleri == null || genelVardiyaIdleri.Count == 0)
            {
                return new Dictionary<int, int>();
            }

            // Shifts with no station links are absent from the result rather than mapped to 0.
            // Input {1,2} with three links on shift 1 gives {1:3}.
            return DbContext.GenelVardiyaIstasyonlar
                .Where(x => genelVardiyaIdleri.Contains(x.GenelVardiyaId))
                .GroupBy(x => x.GenelVardiyaId)
                .Select(g => new { Key = g.Key, Sayi = g.Count() })
                .ToList()
                .ToDictionary(x => x.Key, x => x.Sayi);
        }
        public List<GenelVardiyaIstasyon> IstasyonBaglariniListele()
        {
            return DbContext.GenelVardiyaIstasyonlar.ToList();
        }
        public void IstasyonBagiEkle(int genelVardiyaId, int istasyonId)
        {
            // No duplicate check is made, so adding an existing pair marks a second insert.
            DbContext.Entry(new GenelVardiyaIstasyon()
            {
                GenelVardiyaId = genelVardiyaId,
                IstasyonId = istasyonId
            }).State = EntityState.Added;
        }
        public void IstasyonBagiSil(int genelVardiyaId, int istasyonId)
        {
            // Removes every matching link row, not just the first.
            DbContext.GenelVardiyaIstasyonlar
                .Where(x => x.GenelVardiyaId == genelVardiyaId && x.IstasyonId == istasyonId)
                .ToList()
                .ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);
        }

        public void OperatorleriKaydet(int genelVardiyaId, List<GenelVardiyaOperator> operatorler)
        {
            operatorler = operatorler ?? new List<GenelVardiyaOperator>();

            DbContext.GenelVardiyaOperatorler
                .Where(x => x.GenelVardiyaId == genelVardiyaId)
                .ToList()
                .ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);

            // Keeps one row per OperatorNo, and the first entry wins. Two entries with OperatorNo
            // 1 on stations 10 and 20 save only station 10.
            foreach (var grp in operatorler.GroupBy(x => x.OperatorNo))
            {
                var op = grp.First();
                DbContext.Entry(new GenelVardiyaOperator()
                {
                    GenelVardiyaId = genelVardiyaId,
                    OperatorNo = op.OperatorNo,
                    IstasyonId = op.IstasyonId
                }).State = EntityState.Added;
            }
        }

        public void BagliKayitlariSil(int genelVardiyaId)
        {
            // Passing empty lists makes each save method delete all of its existing rows. The
            // GenelVardiya row itself is left untouched.
            CalismaSaatleriniKaydet(genelVardiyaId, new List<GenelVardiyaCalismaSaati>());
            CalismaAraliklariniKaydet(genelVardiyaId, new List<int>());
            IstasyonlariKaydet(genelVardiyaId, new List<int>());
            OperatorleriKaydet(genelVardiyaId, new List<GenelVardiyaOperator>());
        }
    }
}
