/*
 * Looks up MamulBilesenBarkod rows by Id, by owning MamulBilesenId or by barcode text, and checks
 * whether a barcode is already held by another component. Each method queries DbContext directly
 * and runs at once. The barcode methods return null or false for null or whitespace input without
 * touching the database.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;
using System.Resources;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class MamulBilesenBarkodDb : Repository<MamulBilesenBarkod>
    {
        public MamulBilesenBarkodDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public MamulBilesenBarkod IdIleBul(int id)
        {
            return DbContext.MamulBilesenBarkodlar
                            .FirstOrDefault(x => x.Id == id);
        }

        public List<MamulBilesenBarkod> MamulBilesenIdIleListele(int mamulBilesenId)
        {
            // Rows with the highest Varsayilan come first, then by ascending Id, so the order is
            // repeatable between calls.
            return DbContext.MamulBilesenBarkodlar
                            .Where(x => x.MamulBilesenId == mamulBilesenId)
                            .OrderByDescending(x => x.Varsayilan)
                            .ThenBy(x => x.Id)
                            .ToList();
        }

        public MamulBilesenBarkod BarkodIleBul(string barkod)
        {
            if (string.IsNullOrWhiteSpace(barkod))
                return null;
            return DbContext.MamulBilesenBarkodlar
                            .FirstOrDefault(x => x.Barkod == barkod);
        }

        /// <summary>
        /// Belirtilen barkodun BAŞKA bir bileşene
        /// atanıp atanmadığını denetler.
        /// </summary>
        public bool BarkodBaskaBilesendeVarMi(string barkod, int haricMamulBilesenId = 0)
        {
            if (string.IsNullOrWhiteSpace(barkod))
                return false;
            // Example: a barcode held by component 5 gives false for haricMamulBilesenId 5 and
            // true for 7. With the default 0, any holder counts unless its MamulBilesenId is 0.
            return DbContext.MamulBilesenBarkodlar
                            .Any(x => x.Barkod == barkod && x.MamulBilesenId != haricMamulBilesenId);
        }
    }
}
