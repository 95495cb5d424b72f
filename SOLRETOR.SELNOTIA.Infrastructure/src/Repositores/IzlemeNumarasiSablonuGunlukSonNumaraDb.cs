/*
 * Reads and stages changes to per-day last-number rows of template fields, keyed by ERP database,
 * company, period, field and calendar day. The state-changing methods only mark tracked entries,
 * and the write happens when the shared context is saved.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.IRepositores;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using System;
using System.Linq;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositores
{
    public class IzlemeNumarasiSablonuGunlukSonNumaraDb : Repository<IzlemeNumarasiSablonuGunlukSonNumara>
    {
        public IzlemeNumarasiSablonuGunlukSonNumaraDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Compares year, month and day separately, so the time of day is ignored: 00:01 and 23:59
        /// on the same day find the same row. Returns null when that field has no row for the day
        /// yet.
        /// </summary>
        public IzlemeNumarasiSablonuGunlukSonNumara Bul(string erpVeritabani, short firmaNo, short donemNo, int alanId, DateTime tarih)
        {
            return DbContext.IzlemeNumarasiSablonuGunlukSonNumara
                .FirstOrDefault(x =>
                    x.ERPVeritabani == erpVeritabani &&
                    x.FirmaNo == firmaNo &&
                    x.DonemNo == donemNo &&
                    x.IzlemeNumarasiSablonAlaniId == alanId &&
                    x.Yil == tarih.Year &&
                    x.Ay == tarih.Month &&
                    x.Gun == tarih.Day
                );
        }

        public IzlemeNumarasiSablonuGunlukSonNumara IdIleBul(int id)
        {
            return DbContext.IzlemeNumarasiSablonuGunlukSonNumara
                .FirstOrDefault(x => x.Id == id);
        }

        public void Ekle(IzlemeNumarasiSablonuGunlukSonNumara entity)
        {
            DbContext.Entry(entity).State = EntityState.Added;
        }

        public void Guncelle(IzlemeNumarasiSablonuGunlukSonNumara entity)
        {
            DbContext.Entry(entity).State = EntityState.Modified;
        }

        public void Sil(IzlemeNumarasiSablonuGunlukSonNumara entity)
        {
            DbContext.Entry(entity).State = EntityState.Deleted;
        }
    }
}
