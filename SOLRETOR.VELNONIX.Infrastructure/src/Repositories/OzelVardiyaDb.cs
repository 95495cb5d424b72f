/*
 * Reads and changes special shift records and their station and operator link rows through the
 * shared DbContext. Query methods build LINQ queries that run when ToList, FirstOrDefault, Count,
 * Any or Max is called, and most of them eager-load the station and operator links. The write
 * methods only set entity states on the context and none of them call SaveChanges, so their
 * changes reach the database only when the caller saves the context. BagliKayitlariSil reuses the
 * two replace methods, so removing all links and replacing links follow the same delete-then-add
 * path.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class OzelVardiyaDb : Repository<OzelVardiya>
    {
        public OzelVardiyaDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        /// <summary>
        /// Tüm özel vardiya kayıtlarını tarihe göre sıralı listeler.
        /// </summary>
        public List<OzelVardiya> Listele()
        {
            // Sorted newest start date first; the station and operator links are not included
            // here.
            return DbContext.OzelVardiyalar
                .OrderByDescending(x => x.BaslangicTarihi)
                .ToList();
        }

        public OzelVardiya IdIleBul(int id)
        {
            // Returns null when no row has this id; unlike DetayliBul, the links are not included.
            return DbContext.OzelVardiyalar.FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// İstasyon ve Operatör bağlantıları dahil olmak üzere özel vardiya kaydını yükler.
        /// </summary>
        public OzelVardiya DetayliBul(int id)
        {
            return DbContext.OzelVardiyalar
                .Include(x => x.Istasyonlar)
                .Include(x => x.Operatorler)
                .FirstOrDefault(x => x.Id == id);
        }

        public List<OzelVardiya> IdlerIleBul(List<int> idler)
        {
            // A null or empty list returns at once without querying the database.
            if (idler == null || idler.Count == 0)
                return new List<OzelVardiya>();

            // Contains on the id list becomes a set match in SQL; ids that have no row are simply
            // absent from the result.
            return DbContext.OzelVardiyalar
                .Where(x => idler.Contains(x.Id))
                .Include(x => x.Istasyonlar)
                .Include(x => x.Operatorler)
                .OrderBy(x => x.BaslangicTarihi)
                .ToList();
        }

        /// <summary>
        /// Belirli bir istasyonu kapsayan ve (isteğe bağlı) belirli tarih aralığıyla kesişen özel vardiyaları döndürür.
        /// </summary>
        public List<OzelVardiya> IstasyonlarIleBul(List<int> istasyonIdleri, DateTime? baslangic = null, DateTime? bitis = null)
        {
            // A null or empty list returns at once without querying the database.
            if (istasyonIdleri == null || istasyonIdleri.Count == 0)
                return new List<OzelVardiya>();

            // Only active records are considered, and a record with no station links at all counts
            // as covering every station, so it matches whatever ids are passed.
            var sorgu = DbContext.OzelVardiyalar
                .Where(x => x.Aktif &&
                            (!x.Istasyonlar.Any() || x.Istasyonlar.Any(i => istasyonIdleri.Contains(i.IstasyonId))));

            // The two optional bounds apply independently and together form an overlap test: the
            // record must end on or after the first day and start on or before the last day.
            if (baslangic.HasValue)
            {
                var ilkGun = baslangic.Value.Date;
                sorgu = sorgu.Where(x => x.BitisTarihi >= ilkGun);
            }
            if (bitis.HasValue)
            {
                // Truncating to midnight means records are compared with the start of the bitis
                // day, whereas TarihAraligiIleBul compares with the following midnight.
                var sonGun = bitis.Value.Date;
                sorgu = sorgu.Where(x => x.BaslangicTarihi <= sonGun);
            }

            return sorgu
                .Include(x => x.Istasyonlar)
                .Include(x => x.Operatorler)
                .OrderBy(x => x.BaslangicTarihi)
                .ToList();
        }

        /// <summary>
        /// Özel vardiyaya tek bir operatör bağlantısı ekler.
        /// </summary>
        public void OperatorEkle(int ozelVardiyaId, int operatorNo, int? istasyonId)
        {
            // The link is attached as Added without checking whether this operator is already
            // linked; the row is inserted on the next save.
            DbContext.Entry(new OzelVardiyaOperator
            {
                OzelVardiyaId = ozelVardiyaId,
                OperatorNo = operatorNo,
                IstasyonId = istasyonId
            }).State = EntityState.Added;
        }

        /// <summary>
        /// Özel vardiyadan tek bir operatör bağlantısını siler.
        /// </summary>
        public void OperatorSil(int ozelVardiyaId, int operatorNo)
        {
            // A stub holding only the two ids is attached as Deleted, so nothing is loaded first
            // and the delete is issued on the next save.
            DbContext.Entry(new OzelVardiyaOperator
            {
                OzelVardiyaId = ozelVardiyaId,
                OperatorNo = operatorNo
            }).State = EntityState.Deleted;
        }

        public List<OzelVardiya> TarihAraligiIleBul(DateTime baslangic, DateTime bitis)
        {
            // The range is half-open, from midnight of baslangic up to but not including midnight
            // after bitis. Example: both arguments on one day, at 09:00 and 17:00, give a window
            // covering that whole day, so a record starting at 23:00 that day is included. Only
            // active records are returned.
            var ilkGun = baslangic.Date;
            var sonrakiGun = bitis.Date.AddDays(1);
            return DbContext.OzelVardiyalar
                .Where(x => x.Aktif && x.BaslangicTarihi < sonrakiGun && x.BitisTarihi >= ilkGun)
                .Include(x => x.Istasyonlar)
                .Include(x => x.Operatorler)
                .OrderBy(x => x.BaslangicTarihi)
                .ToList();
        }

        public int EnBuyukId()
        {
            // Casting to int? makes Max yield null on an empty table instead of throwing, and ??
            // turns that null into 0.
            return DbContext.OzelVardiyalar.Select(x => (int?)x.Id).Max() ?? 0;
        }

        public int BaslangicGunundekiSayi(DateTime gun)
        {
            // Counts records whose start falls anywhere within the calendar day of gun: an input
            // of 14:30 is cut to midnight, and the range ends just before the next midnight.
            var ilkGun = gun.Date;
            var sonrakiGun = ilkGun.AddDays(1);
            return DbContext.OzelVardiyalar.Count(x => x.BaslangicTarihi >= ilkGun && x.BaslangicTarihi < sonrakiGun);
        }

        public int AciklamaOnekiIleSayi(string onek)
        {
            // Counts records whose description begins with onek; StartsWith is translated into the
            // database query.
            return DbContext.OzelVardiyalar.Count(x => x.Aciklama.StartsWith(onek));
        }

        public bool PlanlamadaKullanilmisMi(int ozelVardiyaId)
        {
            // True when any planning part references this special shift.
            return DbContext.IsEmriPlanlamaParcalar.Any(x => x.OzelVardiyaId == ozelVardiyaId);
        }

        /// <summary>
        /// Özel vardiyanın istasyon bağlantılarını tam olarak verilen listeye göre günceller.
        /// </summary>
        public void IstasyonlariKaydet(int ozelVardiyaId, List<int> istasyonIdleri)
        {
            // A null list is treated as empty, which leaves only the deletions, and duplicates are
            // dropped so each station gets one link. Example: [3, 3, 5] adds links for 3 and 5.
            istasyonIdleri = (istasyonIdleri ?? new List<int>()).Distinct().ToList();

            // Every existing link is loaded and marked Deleted before the new set is added, so the
            // result is exactly the given list rather than a merge.
            DbContext.OzelVardiyaIstasyonlar
                .Where(x => x.OzelVardiyaId == ozelVardiyaId)
                .ToList()
                .ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);

            foreach (var istasyonId in istasyonIdleri)
            {
                DbContext.Entry(new OzelVardiyaIstasyon
                {
                    OzelVardiyaId = ozelVardiyaId,
                    IstasyonId = istasyonId
                }).State = EntityState.Added;
            }
        }

        /// <summary>
        /// Özel vardiyanın operatör bağlantılarını verilen listeye göre günceller (her operatör için yalnızca ilk kayıt alınır).
        /// </summary>
        public void OperatorleriKaydet(int ozelVardiyaId, List<OzelVardiyaOperator> operatorler)
        {
            // A null list is treated as empty, so every operator link is removed.
            operatorler = operatorler ?? new List<OzelVardiyaOperator>();

            DbContext.OzelVardiyaOperatorler
                .Where(x => x.OzelVardiyaId == ozelVardiyaId)
                .ToList()
                .ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);

            // When an operator appears more than once, only its first entry in list order is kept.
            // Example: operator 7 with station 2 and then with station 4 yields one link for 7 at
            // station 2.
            foreach (var grup in operatorler.GroupBy(x => x.OperatorNo))
            {
                var op = grup.First();
                // A new entity is built instead of reusing op, so other values on the input object
                // are not carried over and its own OzelVardiyaId is replaced.
                DbContext.Entry(new OzelVardiyaOperator
                {
                    OzelVardiyaId = ozelVardiyaId,
                    OperatorNo = op.OperatorNo,
                    IstasyonId = op.IstasyonId
                }).State = EntityState.Added;
            }
        }

        /// <summary>
        /// Özel vardiyaya bağlı istasyon ve operatör kayıtlarını siler.
        /// </summary>
        public void BagliKayitlariSil(int ozelVardiyaId)
        {
            // Passing empty lists makes both replace methods delete every existing link and add
            // none.
            IstasyonlariKaydet(ozelVardiyaId, new List<int>());
            OperatorleriKaydet(ozelVardiyaId, new List<OzelVardiyaOperator>());
        }
    }
}
