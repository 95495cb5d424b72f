/*
 * Reads and synchronizes stored property values. Bul and Listele run a caller's filter over the
 * values with their OzellikSet and Ozellik navigations loaded. TopluEkleGuncelleSil compares a
 * stored list with a wanted list using ReferanslarAyniMi and hands each difference to the base
 * Ekle, Guncelle or Sil.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class OzellikDegerKayitlariDb : Repository<OzellikDegerKayitlari>
    {
        public OzellikDegerKayitlariDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }
        public List<OzellikDegerKayitlari> Bul(OzellikDegerKayitlariFiltre filtre)
        {
            // The includes are applied before the filter, so whatever the filter returns still
            // carries both related entities.
            return filtre.Uygula(DbContext.OzellikDegerKayitlari
                .Include(x => x.OzellikSet)
                .Include(x => x.Ozellik))
                .ToList();
        }
        /// <summary>
        /// Atama sonrası eklenen/güncellenen/silinen parametre değerlerini güncelleştirir.
        /// </summary>
        /// <param name="mevcutOzellikDegerleri">Veritabanından okunmuş mevcut parametre değerleri</param>
        /// <param name="yeniOzellikDegerKayitlari">Atama sonrası database'ye kaydedilmesi gereken parametre değerleri</param>
        public void TopluEkleGuncelleSil(List<OzellikDegerKayitlari> mevcutOzellikDegerleri, List<OzellikDegerKayitlari> yeniOzellikDegerKayitlari)
        {
            // Example: stored {A, B}, wanted {B2, C}, where B2 has B's references but GuncelMi
            // against B is false; C is added, B2 is updated and A is deleted, while a wanted value
            // matching a stored one for which GuncelMi is true is left alone.
            var eklenecekOzellikDegerleri = yeniOzellikDegerKayitlari.Where(o => !mevcutOzellikDegerleri.Any(m => m.ReferanslarAyniMi(o))).ToList();
            var guncellenecekOzellikDegerleri = yeniOzellikDegerKayitlari.Where(o => mevcutOzellikDegerleri.Any(m => m.ReferanslarAyniMi(o) && !o.GuncelMi(m))).ToList();
            var silinecekOzellikDegerleri = mevcutOzellikDegerleri.Where(m => !yeniOzellikDegerKayitlari.Any(o => o.ReferanslarAyniMi(m))).ToList();
            eklenecekOzellikDegerleri.ForEach(o => Ekle(o));
            // The wanted object itself, not the stored one it matched, is passed to Guncelle.
            guncellenecekOzellikDegerleri.ForEach(o => Guncelle(o));
            silinecekOzellikDegerleri.ForEach(m => Sil(m));
        }
    
        /// <summary>
        /// Same query as Bul: the filtered values with their property set and property loaded.
        /// </summary>
        public List<OzellikDegerKayitlari> Listele(OzellikDegerKayitlariFiltre filtre)
        {
            return Bul(filtre);
        }
}
}
