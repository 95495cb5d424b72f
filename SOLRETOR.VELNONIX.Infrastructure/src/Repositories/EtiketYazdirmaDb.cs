/*
 * Looks up EtiketYazdirma rows by one production Id, by a list of production Ids, or by a
 * UretimMamulId, and returns them in no set order.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class EtiketYazdirmaDb : Repository<EtiketYazdirma>
    {
        public EtiketYazdirmaDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {

        }

        public List<EtiketYazdirma> UretimIdIleBul(int uretimId)
        {
            var liste = DbContext.EtiketYazdirmalar.Where(x => x.UretimId == uretimId).ToList();
            return liste;
        }

        public List<EtiketYazdirma> UretimIdleriIleBul(List<int> uretimIdleri)
        {
            // A null or empty Id list returns an empty list at once, without querying the
            // database.
            if (uretimIdleri == null || uretimIdleri.Count == 0)
            {
                return new List<EtiketYazdirma>();
            }

            // Each row whose UretimId is in the list is returned once, even when the list repeats
            // an Id.
            var liste = DbContext.EtiketYazdirmalar.Where(x => uretimIdleri.Contains(x.UretimId)).ToList();
            return liste;
        }

        public List<EtiketYazdirma> UretimMamulIdIleBul(int uretimMamulId)
        {
            var liste = DbContext.EtiketYazdirmalar.Where(x => x.UretimMamulId == uretimMamulId).ToList();
            return liste;
        }
    }
}
