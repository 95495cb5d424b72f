/*
 * Reads the accounting accounts linked to expenses and brings one expense's stored set in line
 * with a new list by marking entities Added, Modified or Deleted on the context. No save happens
 * here, so the caller must save the context for the changes to reach the database.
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
    public class MasrafMuhasebeHesabiDb : Repository<MasrafMuhasebeHesabi>
    {
        public MasrafMuhasebeHesabiDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<MasrafMuhasebeHesabi> MasrafIdIleBul(int masrafId)
        {
            return DbContext.MasrafMuhasebeHesaplari.Where(x => x.MasrafId == masrafId).ToList();
        }

        public List<MasrafMuhasebeHesabi> MasrafIdleriIleBul(IEnumerable<int> masrafIdleri)
        {
            // Contains on the id collection becomes an IN list in SQL; an empty collection gives
            // an empty result.
            return DbContext.MasrafMuhasebeHesaplari.Where(x => masrafIdleri.Contains(x.MasrafId)).ToList();
        }

        public void EkleGuncelleSil(int masrafId,List<MasrafMuhasebeHesabi> liste)
        {
            // The stored rows are loaded first so they are tracked and can be matched against the
            // list by id.
            List<MasrafMuhasebeHesabi> masrafMuhasebeHesaplari = MasrafIdIleBul(masrafId);

            foreach (var item in liste)
            {
                // Id 0 marks a new row, and it is tied to masrafId whatever MasrafId value the
                // item carried.
                if (item.Id == 0)
                {
                    item.MasrafId = masrafId;
                    DbContext.Entry(item).State = EntityState.Added;
                }
                else
                {
                    var mevcut = masrafMuhasebeHesaplari.FirstOrDefault(x => x.Id == item.Id);
                    // When a different instance with the same key is already tracked, its values
                    // are copied onto the tracked entity, because attaching a second instance with
                    // that key would conflict.
                    if (mevcut != null && !ReferenceEquals(mevcut, item))
                    {
                        DbContext.Entry(mevcut).CurrentValues.SetValues(item);
                        DbContext.Entry(mevcut).State = EntityState.Modified;
                    }
                    else
                    {
                        DbContext.Entry(item).State = EntityState.Modified;
                    }
                }
            }

            // Stored rows whose id is not in the list are deleted; for example, with stored ids 1,
            // 2 and 3 and list ids 1 and 0, row 1 is updated, a row is added, and rows 2 and 3 are
            // deleted.
            masrafMuhasebeHesaplari.Where(x => !liste.Any(y => x.Id == y.Id)).ToList().ForEach(x =>
            DbContext.Entry(x).State = EntityState.Deleted
            );
        }
    }
}
