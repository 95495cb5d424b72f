using SOLRETOR.VELNONIX.ApplicationCore.Views;
using System;
using System.Linq;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    /// <summary>
    /// Repository for equipment records, reading through the shared context inherited from the base
    /// repository.
    /// </summary>
    public class EkipmanDb : Repository<Ekipman>
    {
        public EkipmanDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        /// <summary>
        /// The filter builds the query and ToList runs it once, so callers get a loaded list, not a
        /// live query.
        /// </summary>
        public List<Ekipman> Bul(EkipmanFiltre filtre)
        {
            return filtre.Uygula(DbContext.Ekipmanlar).ToList();
        }

        public List<Ekipman> Listele()
        {
            return DbContext.Ekipmanlar.ToList();
        }

        /// <summary>
        /// The record's own id is excluded so saving an existing item with its unchanged code is
        /// not counted as a clash; pass 0 for a new item.
        /// </summary>
        public bool EkipmanKoduKullanimdaMi(int id, string kod)
        {
            return DbContext.Ekipmanlar.Any(x => x.Id != id && x.Kod == kod);
        }

        /// <summary>
        /// Returns null when no equipment has this id.
        /// </summary>
        public Ekipman IdIleBul(int ekipmanId)
        {
            return DbContext.Ekipmanlar.FirstOrDefault(x=>x.Id==ekipmanId);
        }

        // Silme Kontrolü
        public bool EkipmanSilinebilirMi(int ekipmanId)
        {
            // 1. Üretim Hareketlerinde Kullanılmış mı?
            bool hareketVar = DbContext.EkipmanHareketleri.Any(x => x.EkipmanId == ekipmanId);
            // Any single reference in movements, work-order plans or machine-equipment slips
            // blocks deletion; checks stop at the first hit.
            if (hareketVar) return false;

            // 2. İş Emrinde Planlanmış mı?
            bool isEmriVar = DbContext.IsEmriMakineEkipmanlar.Any(x => x.EkipmanId == ekipmanId);
            if (isEmriVar) return false;

            // 3. Makine Bakımlarında Kullanılmış mı?
            bool islemFisiVar = DbContext.MakineEkipmanIslemFisleri.Any(x => x.EkipmanId == ekipmanId);
            if (islemFisiVar) return false;

            // Reached only when none of the three tables refers to the equipment.
            return true;
        }
    
        /// <summary>
        /// Equipment management rows. A blank machine name matches all equipment, otherwise the
        /// machine the equipment is on must contain it. The dates and firm are not used here; the
        /// service adds the working time of the period from the equipment movements.
        /// </summary>
        public List<EkipmanYonetimViewModel> IstatistikleriAl(DateTime? baslangicTarihi, DateTime? bitisTarihi, string makineAdi, int firmaNo)
        {
            IQueryable<Ekipman> query = DbContext.Ekipmanlar;
            if (!string.IsNullOrWhiteSpace(makineAdi))
                query = query.Where(x => x.Makine.Contains(makineAdi));

            return query.OrderBy(x => x.Kod).Select(x => new EkipmanYonetimViewModel
            {
                EkipmanId = x.Id,
                EkipmanKod = x.Kod ?? string.Empty,
                EkipmanAciklama = x.Aciklama ?? string.Empty,
                EkipmanSeriNo = x.SeriNo ?? string.Empty,
                Durum = x.Durum,
                Aktif = x.Aktif,
                DevirHizi = x.DevirHizi,
                UretimCarpani = x.UretimCarpani
            }).ToList();
        }
}
}
