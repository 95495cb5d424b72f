/*
 * Stores the per-day last numbers for serial/lot templates. Records are looked up by ERP database,
 * firm, period and the calendar day of a date. Ekle and Guncelle only mark Added or Modified on
 * the context, so the change is written when that context is saved.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using Microsoft.EntityFrameworkCore;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class SeriLotSablonGunlukSonNumaraDb : Repository<SeriLotSablonGunlukSonNumara>
    {
        public SeriLotSablonGunlukSonNumaraDb(SELNOTIADbContext dbContext) : base(dbContext)
        {

        }

        /// <summary>
        /// Only the Year, Month and Day parts of tarih are compared with Yil, Ay and Gun. Any time
        /// on the same calendar day therefore returns the same rows.
        /// </summary>
        public List<SeriLotSablonGunlukSonNumara> Bul(string erpVeritabani, short firmaNo, short donemNo, DateTime tarih)
        {
            return DbContext.SeriLotSablonGunlukSonNumara
                .Where(x =>
                    x.ERPVeritabani == erpVeritabani &&
                    x.FirmaNo == firmaNo &&
                    x.DonemNo == donemNo &&
                    x.Yil == tarih.Year &&
                    x.Ay == tarih.Month &&
                    x.Gun == tarih.Day
                ).ToList();
        }

        public void Ekle(SeriLotSablonGunlukSonNumara sablon)
        {
            DbContext.Entry(sablon).State = EntityState.Added;
        }

        public void Guncelle(SeriLotSablonGunlukSonNumara sablon)
        {
            DbContext.Entry(sablon).State = EntityState.Modified;
        }
    }
}
