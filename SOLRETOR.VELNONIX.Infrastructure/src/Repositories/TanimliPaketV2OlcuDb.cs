/*
 * Returns TanimliPaketV2Olcu rows for one owner, identified by the Modul and ModulId pair,
 * optionally narrowed to one Tur. This mirrors the Baslik and Icerik repositories, so all three
 * can be loaded with the same arguments.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class TanimliPaketV2OlcuDb : Repository<TanimliPaketV2Olcu>
    {
        #region Constructor

        public TanimliPaketV2OlcuDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        #endregion

        public List<TanimliPaketV2Olcu> Bul(TanimliPaketModul modul, int anaRef)
        {
            // Returns rows of every Tur for the pair. An empty list comes back when the pair
            // matches nothing.
            return DbContext.TanimliPaketV2Olcu.Where(x => x.Modul == modul && x.ModulId == anaRef).ToList();
        }

        public List<TanimliPaketV2Olcu> Bul(TanimliPaketModul modul, int anaRef, TanimliPaketV2ReferansTuru tur)
        {
            // Uses the same filter as the overload above, with an added equality check on Tur.
            return DbContext.TanimliPaketV2Olcu.Where(x => x.Modul == modul && x.ModulId == anaRef && x.Tur == tur).ToList();
        }
    }
}
