using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
	/// <summary>
	/// Repository for public holidays; a stored date is treated by its date part, so holidays
	/// sharing a day count as duplicates.
	/// </summary>
	public class ResmiTatilDb : Repository<ResmiTatil>
    {
        public ResmiTatilDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {
        }

        /// <summary>
        /// Tüm resmi tatil günlerini tarih sırasına göre listeler.
        /// </summary>
        /// <returns>Tarih sırasına göre tüm resmi tatiller.</returns>
        public List<ResmiTatil> Listele()
        {
            return DbContext.ResmiTatiller
                .OrderBy(x => x.Tarih)
                .ToList();
        }

        /// <summary>
        /// İstenen yıla ait resmi tatilleri tarih sırasına göre listeler.
        /// Filtreleme veritabanı tarafında yapılır.
        /// </summary>
        /// <param name="yil">Listelenecek yıl.</param>
        /// <returns>İlgili yıla ait resmi tatil kayıtları.</returns>
        public List<ResmiTatil> YilaGoreListele(int yil)
        {
            DateTime yilBasi = new DateTime(yil, 1, 1);
            // The upper bound is midnight of the last day, so a record for that day stored with a
            // time of day falls outside the range.
            DateTime yilSonu = new DateTime(yil, 12, 31);
            return DbContext.ResmiTatiller
                .Where(x => x.Tarih >= yilBasi && x.Tarih <= yilSonu)
                .OrderBy(x => x.Tarih)
                .ToList();
        }

        /// <summary>
        /// Verilen tarih aralığındaki aktif resmi tatilleri döner. Günün tarih bölümü
        /// baz alınır, bitiş tarihi dahildir.
        /// </summary>
        /// <param name="baslangic">Aralığın ilk günü.</param>
        /// <param name="bitis">Aralığın son günü, bu gün de dahil.</param>
        /// <returns>Bu aralıktaki resmi tatil kayıtları.</returns>
        public List<ResmiTatil> TarihAraligiIleBul(DateTime baslangic, DateTime bitis)
        {
            // Taking the date parts makes both ends inclusive whole days: a range ending 5 March
            // at 18:00 still covers a holiday stored as 5 March 00:00.
            DateTime ilkGun = baslangic.Date;
            DateTime sonGun = bitis.Date;
            return DbContext.ResmiTatiller
                .Where(x => x.Aktif && x.Tarih >= ilkGun && x.Tarih <= sonGun)
                .OrderBy(x => x.Tarih)
                .ToList();
        }

        /// <summary>
        /// Id'ye göre tek bir resmi tatil kaydını getirir.
        /// </summary>
        /// <param name="id">Aranan Id.</param>
        /// <returns>Bulunan kayıt veya null.</returns>
        public ResmiTatil IdIleBul(int id)
        {
            return DbContext.ResmiTatiller.FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// Aynı güne (tarih bölümüne göre) başka bir resmi tatil kaydı var mı diye bakar.
        /// </summary>
        public bool TarihKayitliMi(DateTime tarih, int? haricTutulacakId = null)
        {
            // With no id to exclude, 0 is used, so the check covers every saved record, since
            // saved ids are never 0.
            int haricId = haricTutulacakId ?? 0;
            // The stored date is compared exactly with midnight of the day, so a stored value
            // carrying a time would not match.
            DateTime gun = tarih.Date;
            return DbContext.ResmiTatiller.Any(x => x.Tarih == gun && x.Id != haricId);
        }

        /// <summary>
        /// Birden çok resmi tatil kaydını tek seferde ekler. Aynı tarihte halihazırda
        /// kayıt varsa o satır atlanır.
        /// </summary>
        /// <param name="tatiller">Eklenecek resmi tatil kayıtları.</param>
        /// <returns>Gerçekten veritabanına eklenen kayıt sayısı.</returns>
        public int TopluEkle(List<ResmiTatil> tatiller)
        {
            // A null list is handled like an empty one and returns 0 instead of throwing.
            tatiller = tatiller ?? new List<ResmiTatil>();
            if (tatiller.Count == 0)
            {
                return 0;
            }

            // Var olan tatillerin tarihlerini bir kez çekip bellekte tutuyoruz —
            // her satır için ayrı sorgu atmamak için.
            HashSet<DateTime> mevcutTarihler = new HashSet<DateTime>(
                DbContext.ResmiTatiller.AsNoTracking()
                    .Select(x => x.Tarih)
                    .ToList()
                    .Select(x => x.Date));

            int eklenen = 0;
            foreach (ResmiTatil tatil in tatiller)
            {
                // The check uses the date part, so 1 May 09:00 and 1 May 00:00 count as the same
                // day.
                if (mevcutTarihler.Contains(tatil.Tarih.Date))
                {
                    continue; // Aynı güne zaten tatil var, atla.
                }

                // The date is set to midnight before adding, so later day comparisons and
                // TarihKayitliMi find it.
                tatil.Tarih = tatil.Tarih.Date; // Saat bilgisi karışmasın, güne sabitle.
                // Ekle only queues the entity; eklenen counts queued rows, so the count holds only
                // once the caller saves.
                Ekle(tatil);
                mevcutTarihler.Add(tatil.Tarih); // Aynı liste içinde iki kez aynı tarih gelirse onu da atla.
                eklenen++;
            }

            return eklenen;
        }
    }
}
