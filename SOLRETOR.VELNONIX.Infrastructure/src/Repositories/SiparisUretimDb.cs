/*
 * Reads SiparisUretim rows, which link orders to productions. Bul and SiparisIdleriIleBul scope
 * the rows by the production's firm and period, with the firm number turned into a string to match
 * Uretim.FirmaNo. Bul then applies its filter, while SiparisIdleriIleBul keeps only the given
 * order Ids. UretimIdileBul returns every link of one production, with no firm or period check.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class SiparisUretimDb : Repository<SiparisUretim>
    {
        public SiparisUretimDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory) { }

        public List<SiparisUretim> Bul(short firmaNo, short donemNo, SiparisUretimFiltre filtre)
        {
            string firmaNoStr = firmaNo.ToString();
            IQueryable<SiparisUretim> query = DbContext.SiparisUretimler.Where(x => x.Uretim.FirmaNo == firmaNoStr && x.Uretim.DonemNo == donemNo);
            return filtre.Uygula(query).ToList();
        }

        public List<SiparisUretim> UretimIdileBul(int uretimId)
        {
            return DbContext.SiparisUretimler.Where(x => x.UretimId == uretimId).ToList();
        }

        public List<SiparisUretim> SiparisIdleriIleBul(short firmaNo, short donemNo, List<int> siparisIdleri)
        {
            string firmaNoStr = firmaNo.ToString();
            return DbContext.SiparisUretimler.Where(x => x.Uretim.FirmaNo == firmaNoStr && x.Uretim.DonemNo == donemNo && siparisIdleri.Contains(x.SiparisId)).ToList();
        }
    }
}
