/*
 * Reads and writes HareketOzelKodu rows in VELNONIXDbContext. It covers listing, lookup by code or
 * id, a duplicate-code check, and a bulk sync that splits an incoming list into inserts, updates
 * and deletes. It also checks whether an id is referenced from UretimSarflar, ReceteSarflar or
 * TeklifSarf.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class HareketOzelKoduDb : Repository<HareketOzelKodu>
    {
        public HareketOzelKoduDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<HareketOzelKodu> Listele()
        {
            return DbContext.HareketOzelKodlari.ToList();
        }

        public HareketOzelKodu KodIleBul(string kod)
        {
            return DbContext.HareketOzelKodlari.FirstOrDefault(x => x.Kod == kod);
        }

        public HareketOzelKodu IdIleBul(int id)
        {
            return DbContext.HareketOzelKodlari.FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// True when a row with a different Id already uses kod. Passing 0 for a new record checks
        /// every row, while passing a row's own id lets it keep its code on update.
        /// </summary>
        public bool HareketOzelKodMevcutMu(int id, string kod)
        {
            return DbContext.HareketOzelKodlari.Any(x => x.Id != id && x.Kod == kod);
        }

        /// <summary>
        /// Rows with Id 0 are added, rows with positive ids are updated, and stored rows whose Id
        /// is absent from liste are deleted. For example, stored ids {1,2,3} with liste ids {0,1,3}
        /// add one row, update 1 and 3, and delete 2.
        /// </summary>
        public void TopluEkleGuncelleSil(List<HareketOzelKodu> liste)
        {
            var eskiListe = Listele();
            var eklenecekler = liste.Where(x => x.Id == 0).ToList();
            var guncellenecekler = liste.Where(x => x.Id > 0).ToList();
            var silinecekler = eskiListe.Where(x => !liste.Any(y => y.Id == x.Id)).ToList();

            eklenecekler.ForEach(Ekle);
            guncellenecekler.ForEach(Guncelle);
            silinecekler.ForEach(Sil);
        }

        public bool HareketOzelKodSilinebilirMi(int id)
        {
            // UretimSarflarda varsa silinemez
            if (DbContext.UretimSarflar.Any(x => x.HareketOzelKodId == id)) return false;

            // ReceteSarflarda varsa silinemez
            if (DbContext.ReceteSarflar.Any(x => x.HareketOzelKodId == id)) return false;

            // TeklifSarfda varsa silinemez
            if (DbContext.TeklifSarf.Any(x => x.HareketOzelKodId == id)) return false;

            // Reached only when none of the three tables references id.
            return true;
        }
    }
}
