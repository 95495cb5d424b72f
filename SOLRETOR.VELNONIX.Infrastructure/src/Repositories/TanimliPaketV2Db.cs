/*
 * Reads TanimliPaketV2 rows either by Id or by the pair of Modul and ModulId, which can be
 * narrowed to one Tur. The Baslik, Icerik and Olcu repositories in this folder filter by the same
 * Modul and ModulId pair, so the four can be queried together for one owner.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class TanimliPaketV2Db : Repository<TanimliPaketV2>
    {
        #region Constructor

        public TanimliPaketV2Db(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        #endregion

        public List<TanimliPaketV2> Bul(TanimliPaketModul modul, int anaRef)
        {
            return DbContext.TanimliPaketV2.Where(x => x.Modul == modul && x.ModulId == anaRef).ToList();
        }

        public List<TanimliPaketV2> Bul(TanimliPaketModul modul, int anaRef, TanimliPaketV2ReferansTuru tur)
        {
            return DbContext.TanimliPaketV2.Where(x => x.Modul == modul && x.ModulId == anaRef && x.Tur == tur).ToList();
        }

        public TanimliPaketV2 IdIleBul(int id)
        {
            // Returns null when no row has this id.
            return DbContext.TanimliPaketV2.Where(x => x.Id == id).FirstOrDefault();
        }

        public List<TanimliPaketV2> IdIleBul(TanimliPaketModul modul, int anaRef)
        {
            // Although it shares a name with the id lookup, this overload applies the same Modul
            // and ModulId filter as the two-argument Bul. It returns every matching row, not a
            // single record.
            return DbContext.TanimliPaketV2.Where(x => x.Modul == modul && x.ModulId == anaRef).ToList();
        }
    }
}
