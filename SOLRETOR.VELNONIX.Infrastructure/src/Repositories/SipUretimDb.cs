/*
 * Reads SIPURETIM rows from the shared DbContext, scoped either by the firm and period of the
 * linked Uretim row or by a single UretimId.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using Microsoft.Extensions.Logging;
namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class SipUretimDb : Repository<SIPURETIM>
    {
        public SipUretimDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {
        }
        public List<SIPURETIM> Bul(short firmaNo, short donemNo, SiparisUretimFiltre filtre)
        {
            // Uretim.FirmaNo is compared as text, so the number is converted first; 5 becomes "5",
            // with no padding.
            var firmaNoStr = firmaNo.ToString();
            var q = DbContext.SIPURETIM.Where(x => x.Uretim.FirmaNo == firmaNoStr && x.Uretim.DonemNo == donemNo);
            // The filter adds its criteria to the already scoped query, and rows are read only at
            // ToList.
            return filtre.Uygula(q).ToList();
        }

        public List<SIPURETIM> UretimIdileBul(int uretimId)
        {
            // The id alone selects the rows; there is no firm or period check.
            return DbContext.SIPURETIM.Where(x => x.UretimId == uretimId).ToList();
        }

        public List<SIPURETIM> SiparisIdleriIleBul(short firmaNo, short donemNo, List<int> siparisIdleri)
        {
            var firmaNoStr = firmaNo.ToString();
            // An empty siparisIdleri list matches no row and returns an empty list.
            return DbContext.SIPURETIM.Where(x => x.Uretim.FirmaNo == firmaNoStr && x.Uretim.DonemNo == donemNo && siparisIdleri.Contains(x.SIPREF)).ToList();
        }
    }
}
