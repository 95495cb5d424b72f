/*
 * Loads and stages changes to tracking-number templates together with their Alanlar field list
 * through the shared EF Core context. Reads include the fields so callers get the whole template,
 * and writes only set tracked states. Guncelle compares the incoming template with the stored one
 * to decide which fields to insert, update or delete.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.IRepositores;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositores
{
    public class IzlemeNumarasiSablonuDb : Repository<IzlemeNumarasiSablonu>
    {
        public IzlemeNumarasiSablonuDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Has no filter or ordering, so when several templates exist the database decides which
        /// one comes back; returns null when there are none.
        /// </summary>
        public IzlemeNumarasiSablonu Bul()
        {
            return DbContext.IzlemeNumarasiSablonu
                .Include(x => x.Alanlar)
                .FirstOrDefault();
        }

        public IzlemeNumarasiSablonu IdIleBul(int id)
        {
            return DbContext.IzlemeNumarasiSablonu
                .Include(x => x.Alanlar)
                .FirstOrDefault(x => x.Id == id);
        }

        public void Ekle(IzlemeNumarasiSablonu sablon)
        {
            DbContext.Entry(sablon).State = EntityState.Added;
            // Alanlar must be non-null; each field is marked Added alongside the template so it is
            // inserted in the same save.
            sablon.Alanlar.ForEach(x => DbContext.Entry(x).State = EntityState.Added);
        }

        public void Guncelle(IzlemeNumarasiSablonu sablon)
        {
            // A template with this Id must already exist, since its stored fields are read below
            // without a null check.
            var eskiSablon = IdIleBul(sablon.Id);

            DbContext.Entry(sablon).State = EntityState.Modified;

            var eklenecekAlanlar = sablon.Alanlar.Where(x => x.Id == 0).ToList();
            var guncellenenAlanlar = sablon.Alanlar.Where(x => x.Id != 0).ToList();
            // Id 0 marks a field not yet stored. Example: stored fields 1, 2, 3 and incoming
            // fields 2, 3 and a new one give one insert, updates for 2 and 3, and a delete for 1.
            var silinenAlanlar = eskiSablon.Alanlar.Where(x => !sablon.Alanlar.Any(y => y.Id == x.Id)).ToList();

            eklenecekAlanlar.ForEach(x => DbContext.Entry(x).State = EntityState.Added);
            guncellenenAlanlar.ForEach(x => DbContext.Entry(x).State = EntityState.Modified);
            silinenAlanlar.ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);
        }

        public void Sil(IzlemeNumarasiSablonu sablon)
        {
            DbContext.IzlemeNumarasiSablonu.Remove(sablon);
        }
    }
}
