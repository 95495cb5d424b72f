/*
 * Fetches TalepSiparisTakip rows by their UretimId, either for one value or for a list of values.
 * Each method runs a single query and returns a materialized list, which is empty rather than null
 * when nothing matches.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class TalepSipTakipDb : Repository<TalepSiparisTakip>
    {
        #region Constructor

        public TalepSipTakipDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        #endregion

        #region Methods

        public List<TalepSiparisTakip> UretimReferansileBul(int uretimReferansi)
        {
            var result = DbContext.TalepSiparisTakip.Where(x => x.UretimId == uretimReferansi).ToList();

            return result;
        }

        public List<TalepSiparisTakip> UretimReferanslarileBul(List<int> uretimReferanslari)
        {
            // A null UretimId is compared as 0, so rows with a null UretimId are returned whenever
            // the list holds 0. For example, the list [0, 7] matches rows with UretimId 7, 0 or
            // null. Calling Contains on the list becomes a membership test in the generated SQL.
            var result = DbContext.TalepSiparisTakip.Where(x => uretimReferanslari.Contains(x.UretimId ?? 0)).ToList();

            return result;
        }

        #endregion
    }
}
