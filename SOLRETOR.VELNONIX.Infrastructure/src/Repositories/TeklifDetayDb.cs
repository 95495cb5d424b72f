/*
 * Repository for TEKLIFDETAY rows that lists those whose parent Teklif has a given company number.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class TeklifDetayDb : Repository<TEKLIFDETAY>
    {
        public TeklifDetayDb(VELNONIXDbContext dbContext, Microsoft.Extensions.Logging.ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        } 

        public List<TEKLIFDETAY> FirmaNoIleBul(short firmaNo)
        {
            // Teklif.FirmaNo is compared as text, so the number is matched by its string form,
            // e.g. 12 as "12".
            string firmaNoStr = firmaNo.ToString();
            // ToList runs the query at once, and no match yields an empty list.
            return DbContext.TEKLIFDETAY.Where(x => x.Teklif.FirmaNo == firmaNoStr).ToList();
        }
    }
}
