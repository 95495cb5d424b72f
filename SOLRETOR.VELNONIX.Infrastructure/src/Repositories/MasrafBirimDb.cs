/*
 * Reads MasrafBirim rows: all of them, those of one MasrafId, or those of a list of MasrafId
 * values, each returned as a new list.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class MasrafBirimDb : Repository<MasrafBirim>
    {
        public MasrafBirimDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<MasrafBirim> Listele()
        {
            return DbContext.MasrafBirimleri
                            .ToList();
        }

        public List<MasrafBirim> MasrafIdIleBul( int masrafId)
        {
            return DbContext.MasrafBirimleri
                            .Where(x => x.MasrafId == masrafId)
                            .ToList();
        }

        public List<MasrafBirim> MasrafIdlerIleBul(List<int> masrafIdleri)
        {
            // A null or empty list returns an empty list without a query. Otherwise Contains
            // becomes an SQL IN, so repeated ids in the list do not repeat rows.
            if (masrafIdleri == null || masrafIdleri.Count == 0)
                return new List<MasrafBirim>();

            return DbContext.MasrafBirimleri
                            .Where(x => masrafIdleri.Contains(x.MasrafId))
                            .ToList();
        }
    }
}
