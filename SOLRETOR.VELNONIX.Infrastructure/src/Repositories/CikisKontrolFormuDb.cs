using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class CikisKontrolFormuDb : Repository<CikisKontrolFormu>
    {
        public CikisKontrolFormuDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext,
            loggerFactory)
        {
        }

        /// <summary>
        /// Tüm aktif cikis kontrol formlarını liste olarak verir.
        /// </summary>
        /// <returns>Aktif cikis kontrol formlarının listesi.</returns>
        public new List<CikisKontrolFormu> ToList()
        {
            return DbContext.CikisKontrolFormlari
                .Include(x => x.KontrolFormGrubu)
                .Where(x => x.Aktif)
                .ToList();
        }

        /// <summary>
        /// Id bilgisine göre çıkış kontrol formunu bulur
        /// </summary>
        /// <param name="id">Form Id</param>
        /// <returns>Bulunan çıkış kontrol formu</returns>
        public CikisKontrolFormu IdIleBul(int id)
        {
            // Returns null when no form has this id, including inactive ones.
            return DbContext.CikisKontrolFormlari.FirstOrDefault(x => x.Id == id);
        }


        /// <summary>
        /// Çıkış Kontrol Formu Grubunun Id'sine göre çıkış kontrol formunu bulur
        /// </summary>
        /// <param name="kontrolFormGrubuId">Çıkış kontrol formu grubunun Id'si</param>
        /// <returns>Bulunan çıkış kontrol formları</returns>
        public List<CikisKontrolFormu> KontrolFormGrubuIdIleBul(int kontrolFormGrubuId)
        {
            return DbContext.CikisKontrolFormlari.Where(x => x.KontrolFormGrubuId == kontrolFormGrubuId).ToList();
        }

        /// <summary>
        /// Syncs active forms with the list: Id 0 is added, Id above 0 is updated, and active forms
        /// missing from the list are deactivated, not deleted.
        /// </summary>
        public void EkleGuncelleSil(List<CikisKontrolFormu> liste)
        {
            // Read before the list is attached so the removal check sees the stored set.
            var aktifCikisKontrolFormlari = DbContext.CikisKontrolFormlari.AsNoTracking().Where(x => x.Aktif).ToList();

            //Ekle
            liste.Where(x => x.Id == 0).ToList().ForEach(x => DbContext.Add(x));
            //Guncelle
            liste.Where(x => x.Id > 0).ToList().ForEach(x => DbContext.Update(x));
            //Sil
            foreach (var mevcut in aktifCikisKontrolFormlari)
            {
                if (liste.Any(x => x.Id == mevcut.Id) == false)
                {
                    // Soft delete keeps the row, so records that point to it stay valid.
                    mevcut.Aktif = false;
                    DbContext.Update(mevcut);
                }
            }
        }
    }
}
