/*
 * Reads and changes the per-day last-number records kept for each template field, scoped by ERP
 * database, firm and period. The write methods only set change-tracker states for a later save.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class GenelNumaraSablonuGunlukSonNumaraDb : Repository<GenelNumaraSablonuGunlukSonNumara>
    {
        public GenelNumaraSablonuGunlukSonNumaraDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// The date is split into year, month and day, so its time part is ignored and any moment
        /// on the same day finds the same record. Returns null when no record exists yet.
        /// </summary>
        public GenelNumaraSablonuGunlukSonNumara? Bul(string erpVeritabani, short firmaNo, short donemNo, int alanId, DateTime tarih)
        {
            return DbContext.GenelNumaraSablonuGunlukSonNumara
                .Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.DonemNo == donemNo &&
                            x.GenelNumaraSablonAlaniId == alanId && x.Yil == tarih.Year && x.Ay == tarih.Month &&
                            x.Gun == tarih.Day)
                .FirstOrDefault();
        }

        public GenelNumaraSablonuGunlukSonNumara? IdIleBul(int id)
        {
            return DbContext.GenelNumaraSablonuGunlukSonNumara
                .Where(x => x.Id == id)
                .FirstOrDefault();
        }

        public void Ekle(GenelNumaraSablonuGunlukSonNumara entity)
        {
            DbContext.Entry(entity).State = EntityState.Added;
        }

        public void Guncelle(GenelNumaraSablonuGunlukSonNumara entity)
        {
            // Modified marks every property, so the whole row is written on save.
            DbContext.Entry(entity).State = EntityState.Modified;
        }

        public void Sil(GenelNumaraSablonuGunlukSonNumara entity)
        {
            DbContext.Entry(entity).State = EntityState.Deleted;
        }
    }
}
