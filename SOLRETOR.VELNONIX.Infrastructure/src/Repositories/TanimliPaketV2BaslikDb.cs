/*
 * Returns TanimliPaketV2Baslik rows that belong to one owner record, identified by the Modul value
 * together with ModulId. The result can optionally be narrowed to one Tur, and each call returns a
 * materialized list.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class TanimliPaketV2BaslikDb : Repository<TanimliPaketV2Baslik>
    {
        #region Constructor

        public TanimliPaketV2BaslikDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        #endregion

        public List<TanimliPaketV2Baslik> Bul(TanimliPaketModul modul, int anaRef)
        {
            // Returns rows of every Tur for the given Modul and ModulId pair. If the pair matches
            // nothing, the result is an empty list, not null.
            return DbContext.TanimliPaketV2Baslik.Where(x => x.Modul == modul && x.ModulId == anaRef).ToList();
        }

        public List<TanimliPaketV2Baslik> Bul(TanimliPaketModul modul, int anaRef, TanimliPaketV2ReferansTuru tur)
        {
            // Uses the same Modul and ModulId filter as the overload above, with an added equality
            // check on Tur.
            return DbContext.TanimliPaketV2Baslik.Where(x => x.Modul == modul && x.ModulId == anaRef && x.Tur == tur).ToList();
        }
    }
}
