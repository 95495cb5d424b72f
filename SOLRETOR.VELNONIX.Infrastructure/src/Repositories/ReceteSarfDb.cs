/*
 * Reads and batch-updates recipe consumption rows (ReceteSarf) through the shared context. The
 * firm-scoped reads match the number as text against the parent recipe's FirmaNo. Every read
 * returns a materialized list, dictionary or single entity. The batch method only marks entity
 * states through the base class, so nothing reaches the database until the caller saves the
 * context.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class ReceteSarfDb : Repository<ReceteSarf>
    {
        public ReceteSarfDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<ReceteSarf> Bul(short firmaNo, ReceteSarfFiltre filtre)
        {
            // Recete.FirmaNo is compared as text, so the short is turned into its plain decimal
            // string first: firm 5 is matched against "5".
            string firmaNoStr = firmaNo.ToString();

            var query = DbContext.ReceteSarflar
                .Where(x => x.Recete.FirmaNo == firmaNoStr);

            // The filter's conditions are added to the firm-scoped query before ToList runs it.
            return filtre.Uygula(query).ToList();
        }

        public ReceteSarf IdIleBul(int id)
        {
            // Returns null when no row has this id.
            return DbContext.ReceteSarflar.FirstOrDefault(x => x.Id == id);
        }

        public List<ReceteSarf> IdlerIleBul(IEnumerable<int> idler)
        {
            // Contains over the id collection becomes an IN condition in the query, and an empty
            // collection gives an empty list.
            return DbContext.ReceteSarflar.Where(x => idler.Contains(x.Id)).ToList();
        }

        public List<ReceteSarf> ReceteIdIleBul(int receteId)
        {
            return DbContext.ReceteSarflar.Where(x => x.ReceteId == receteId).ToList();
        }

        public List<ReceteSarf> ReceteIdlerIleBul(List<int> receteIdler)
        {
            return DbContext.ReceteSarflar.Where(x => receteIdler.Contains(x.ReceteId)).ToList();
        }

        public Dictionary<int, double> SarfMaliyetToplamlariGetir(short firmaNo, List<int> receteIdleri)
        {
            // With a null or empty id list the result is an empty dictionary and no query is sent.
            if (receteIdleri == null || receteIdleri.Count == 0)
                return new Dictionary<int, double>();

            string firmaNoStr = firmaNo.ToString();

            // Rows are grouped by recipe and their Maliyet summed. Rows (7, 2.5), (7, 1.5) and (9,
            // 4) give {7: 4.0, 9: 4.0}. A requested recipe with no rows for this firm is absent
            // from the dictionary rather than mapped to 0.
            var sonuc = DbContext.ReceteSarflar
                .Where(x => x.Recete.FirmaNo == firmaNoStr && receteIdleri.Contains(x.ReceteId))
                .GroupBy(x => x.ReceteId)
                .Select(g => new { ReceteId = g.Key, Toplam = g.Sum(x => x.Maliyet) })
                .ToDictionary(x => x.ReceteId, x => x.Toplam);

            return sonuc;
        }

        public void TopluEkleGuncelleSil(List<ReceteSarf> yeniSarflar, List<ReceteSarf> eskiSarflar)
        {
            // Id 0 marks a row never saved, so it is added.
            List<ReceteSarf> eklenecekSarflar = yeniSarflar.Where(x => x.Id == 0).ToList();
            // Rows with a positive Id are marked fully modified.
            List<ReceteSarf> guncellenecekSarflar = yeniSarflar.Where(x => x.Id > 0).ToList();
            // An old row is deleted when no new row shares its Id. With old ids {3, 4} and new ids
            // {0, 3}, row 4 is deleted, row 3 is updated and the Id 0 row is added.
            List<ReceteSarf> silinecekSarflar = eskiSarflar.Where(x => !yeniSarflar.Any(y => y.Id == x.Id)).ToList();

            eklenecekSarflar.ForEach(Ekle);
            guncellenecekSarflar.ForEach(Guncelle);
            silinecekSarflar.ForEach(Sil);
        }
    }
}
