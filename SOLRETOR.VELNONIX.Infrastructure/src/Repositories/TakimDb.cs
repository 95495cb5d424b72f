/*
 * Looks up Takim rows and answers two checks a caller can run before saving or deleting a team:
 * whether another team already uses a code, and whether any EkipmanTakimlari row still points at
 * the team.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class TakimDb : Repository<Takim>
    {
        #region Constructor

        public TakimDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        #endregion

        #region Methods

        public List<Takim> Listele()
        {
            return DbContext.Takimlar.ToList();
        }

        public Takim IdIleBul(int id)
        {
            return DbContext.Takimlar.Where(x => x.Id == id).FirstOrDefault();
        }

        public bool TakimKoduKullanimdaMi(int id, string kod)
        {
            // The row's own Id is left out of the check. So re-saving team 5 with its current code
            // returns false, while an id that matches no row tests the code against every team.
            return DbContext.Takimlar.Where(x => x.Id != id && x.Kod == kod).Any();
        }

        public bool TakimSilinebilirMi(int id)
        {
            // Returns true only when no EkipmanTakimlari row carries this TakimId. Each call runs
            // one existence query.
            return !DbContext.EkipmanTakimlari.Where(x => x.TakimId == id).Any();
        }

        #endregion
    }
}
