/*
 * Returns TanimliPaketV2Icerik rows for one owner, identified by Modul and ModulId, optionally
 * narrowed to one reference type. Each call runs a single query and returns a list that is empty
 * when nothing matches.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class TanimliPaketV2IcerikDb : Repository<TanimliPaketV2Icerik>
    {
        #region Constructor

        public TanimliPaketV2IcerikDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        #endregion

        public List<TanimliPaketV2Icerik> Bul(TanimliPaketModul modul, int anaRef)
        {
            return DbContext.TanimliPaketV2Icerik.Where(x => x.Modul == modul && x.ModulId == anaRef).ToList();
        }

        public List<TanimliPaketV2Icerik> Bul(TanimliPaketModul modul, int anaRef, TanimliPaketV2ReferansTuru tur)
        {
            // On this entity the reference-type column is the TUR property, not Tur as on the
            // sibling entities. Apart from that extra check, the filter matches the overload
            // above.
            return DbContext.TanimliPaketV2Icerik.Where(x => x.Modul == modul && x.ModulId == anaRef && x.TUR == tur).ToList();
        }
    }
}
