/*
 * Reads user log entries one page at a time and records new ones. Entries are scoped by ERP
 * database, firm and period, include their user, and are ordered newest first by Id before the
 * filter and paging are applied.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Extensions;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class KullaniciLogDb : Repository<KullaniciLog>
    {
        public KullaniciLogDb(Data.SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        public SayfaListe<KullaniciLog> Bul(string erpVeritabani, short firmaNo, short donemNo, int sayfaNo, int satirLimiti, KullaniciLogFiltre filtre)
        {
            var q = DbContext.KullaniciLog.Include(x => x.Kullanici).Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.DonemNo == donemNo).OrderByDescending(x => x.Id);

            // The filter keeps the descending Id order, then ToPaginatedList returns page sayfaNo
            // of at most satirLimiti rows.
            return filtre.Uygula(q).ToPaginatedList(sayfaNo, satirLimiti);
        }

        public void Ekle(KullaniciLog log)
        {
            DbContext.Entry(log).State = EntityState.Added;
        }
    }
}
