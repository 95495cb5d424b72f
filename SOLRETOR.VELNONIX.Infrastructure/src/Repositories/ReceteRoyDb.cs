/*
 * Repository for ReceteRoy that reads one route's rows and stages inserts, updates and deletes by
 * setting each entity's tracked state directly.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class ReceteRoyDb : Repository<ReceteRoy>
    {
        public ReceteRoyDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {
        }

        public List<ReceteRoy> RotaIdIleBul(int rotaId)
        {
            // Ordering by Id gives a fixed order, so ids 7, 3, 5 come back as 3, 5, 7; a route
            // with no rows yields an empty list.
            return DbContext.ReceteIsEmirleri.Where(x => x.RotaId == rotaId).OrderBy(x => x.Id).ToList();
        }



        public void Ekle(ReceteRoy ReceteRoy)
        {
            // Setting the state on the Entry affects only this entity, not related entities
            // reachable from it as Add would.
            DbContext.Entry(ReceteRoy).State = EntityState.Added;
        }

        public void Guncelle(ReceteRoy ReceteRoy)
        {
            DbContext.Entry(ReceteRoy).State = EntityState.Modified;
        }

        public void Sil(ReceteRoy ReceteRoy)
        {
            DbContext.Entry(ReceteRoy).State = EntityState.Deleted;
        }
    }
}
