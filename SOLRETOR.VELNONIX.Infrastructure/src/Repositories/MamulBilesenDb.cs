/*
 * Reads MamulBilesen records for a firm, always with their Barkodlar collection loaded, and checks
 * whether a code is already used within a firm. Bul hands the firm-restricted query to the
 * filter's Uygula, then loads barcodes and orders the result by Kod. The Kod methods treat null or
 * whitespace codes as absent without querying.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;
using System.Resources;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class MamulBilesenDb : Repository<MamulBilesen>
    {
        public MamulBilesenDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<MamulBilesen> Bul(short firmaNo, MamulBilesenFiltre filtre)
        {
            // A null filter becomes a default MamulBilesenFiltre, so Uygula is always called on an
            // instance.
            filtre = filtre ?? new MamulBilesenFiltre();

            return filtre.Uygula(DbContext.MamulBilesenler.Where(x => x.FirmaNo == firmaNo))
                         .Include(x => x.Barkodlar)
                         .OrderBy(x => x.Kod)
                         .ToList();
        }

        public MamulBilesen IdIleBul(int id)
        {
            return DbContext.MamulBilesenler
                            .Include(x => x.Barkodlar)
                            .FirstOrDefault(x => x.Id == id);
        }

        public MamulBilesen KodIleBul(short firmaNo, string kod)
        {
            if (string.IsNullOrWhiteSpace(kod))
                return null;

            return DbContext.MamulBilesenler
                            .Include(x => x.Barkodlar)
                            .FirstOrDefault(x => x.FirmaNo == firmaNo && x.Kod == kod);
        }

        public bool KodVarMi(short firmaNo, string kod, int haricId = 0)
        {
            if (string.IsNullOrWhiteSpace(kod))
                return false;

            // Pass the record's own Id as haricId when saving an edit, so its unchanged code does
            // not count as taken. For example, a code held only by Id 12 returns false for haricId
            // 12.
            return DbContext.MamulBilesenler
                            .Any(x => x.FirmaNo == firmaNo && x.Kod == kod && x.Id != haricId);
        }
    }
}
