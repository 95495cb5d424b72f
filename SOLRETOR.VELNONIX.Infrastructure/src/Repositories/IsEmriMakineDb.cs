/*
 * Loads and synchronises IsEmriMakine rows through the DbContext inherited from Repository. The
 * lookup methods query IsEmriMakineler by Id, MakineId or IsEmriId, and some eager-load the
 * Makine, Ekipmanlar and Takimlar navigations. TopluEkleGuncelleSil reads the stored rows with
 * IsEmriIdIleBul and compares them with an incoming list. It then marks each machine and child
 * entity Added, Modified or Deleted. Nothing is written until the context is saved.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class IsEmriMakineDb : Repository<IsEmriMakine>
    {
        public IsEmriMakineDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {

        }

        /// <summary>
        /// Returns null when no row has the given Id.
        /// </summary>
        public IsEmriMakine IdIleBul(int id)
        {
            return (from ia in DbContext.IsEmriMakineler
                    where ia.Id == id
                    select ia).FirstOrDefault();
        }
        public List<IsEmriMakine> Listele()
        {
            return (from ia in DbContext.IsEmriMakineler
                    select ia).ToList();
        }
        /// <summary>
        /// Returns the first row with this MakineId, or null if there is none; the query has no
        /// ordering, so which of several matches comes back is not fixed.
        /// </summary>
        public IsEmriMakine MakineIdIleBul(int makineId)
        {
            return (from ia in DbContext.IsEmriMakineler
                    where ia.MakineId == makineId
                    select ia).FirstOrDefault();
        }
        /// <summary>
        /// Eager-loads Makine, Ekipmanlar and Takimlar, so callers can walk the child lists of each
        /// row; TopluEkleGuncelleSil's delete path relies on this.
        /// </summary>
        public List<IsEmriMakine> IsEmriIdIleBul(int isEmriId)
        {
            return Enumerable.ToList(DbContext.IsEmriMakineler
                .Include(x => x.Makine)
                .Include(x => x.Ekipmanlar)
                .Include(x => x.Takimlar)
                .Where(x => x.IsEmriId == isEmriId));
        }
        /// <summary>
        /// Contains becomes an IN filter in the query, and an empty list yields an empty result;
        /// Takimlar is not loaded here.
        /// </summary>
        public List<IsEmriMakine> IsEmriIdleriIleBul(List<int> isEmriIdleri)
        {
            return Enumerable.ToList(DbContext.IsEmriMakineler
                .Include(x => x.Makine)
                .Include(x => x.Ekipmanlar)
                .Where(x => isEmriIdleri.Contains(x.IsEmriId)));
        }

        /// <summary>
        /// Only sets tracked entity states, so a SaveChanges on the same context has to follow
        /// before anything reaches the database.
        /// </summary>
        public void TopluEkleGuncelleSil(int isEmriId, List<IsEmriMakine> isEmriMakineler)
        {
            var ortakMakineler = IsEmriIdIleBul(isEmriId);

            // An Id of 0 means a new row and an Id above 0 an existing one, so an incoming item
            // with a negative Id is neither added nor updated. For example, stored rows 5 and 7
            // with incoming rows 0 and 5 give 0 added, 5 modified and 7 deleted.
            var eklenenMakineler = Enumerable.ToList(System.Linq.Enumerable.Where(isEmriMakineler, x => x.Id == 0));
            var guncellenenMakineler = Enumerable.ToList(System.Linq.Enumerable.Where(isEmriMakineler, x => x.Id > 0));
            var silinenMakineler = Enumerable.ToList(System.Linq.Enumerable.Where(ortakMakineler, x => !Enumerable.Any(isEmriMakineler, y => y.Id == x.Id)));

            foreach(var eklenenIsEmriMakine in eklenenMakineler)
            {
                // A zero IsEmriId is filled from the parameter so the new row belongs to this
                // IsEmriId; a nonzero value is kept as given.
                if (eklenenIsEmriMakine.IsEmriId.Equals(0))
                    eklenenIsEmriMakine.IsEmriId = isEmriId;

                DbContext.Entry(eklenenIsEmriMakine).State = EntityState.Added;
                // The children of a new row are new as well, so each one is marked Added along
                // with it.
                eklenenIsEmriMakine.Ekipmanlar.ForEach(x => DbContext.Entry(x).State = EntityState.Added);
                eklenenIsEmriMakine.Takimlar.ForEach(x => DbContext.Entry(x).State = EntityState.Added);
            }
            foreach(var guncellenenMakine in guncellenenMakineler)
            {
                if (guncellenenMakine.IsEmriId.Equals(0))
                    guncellenenMakine.IsEmriId = isEmriId;

                DbContext.Entry(guncellenenMakine).State = EntityState.Modified;

                // The stored children are re-read for each updated machine, so deletions are found
                // by comparing against the database, not against the incoming graph.
                var ortakEkipmanlar = Enumerable.ToList(DbContext.IsEmriMakineEkipmanlar.Where(x => x.IsEmriMakineId == guncellenenMakine.Id));
                var eklenenEkipmanlar = Enumerable.ToList(System.Linq.Enumerable.Where(guncellenenMakine.Ekipmanlar, x => x.Id == 0));
                var guncellenenEkipmanlar = Enumerable.ToList(System.Linq.Enumerable.Where(guncellenenMakine.Ekipmanlar, x => x.Id > 0));
                var silinenEkipmanlar = Enumerable.ToList(System.Linq.Enumerable.Where(ortakEkipmanlar, x => !Enumerable.Any(guncellenenMakine.Ekipmanlar, y => y.Id == x.Id)));

                eklenenEkipmanlar.ForEach(x => DbContext.Entry(x).State = EntityState.Added);
                guncellenenEkipmanlar.ForEach(x => DbContext.Entry(x).State = EntityState.Modified);
                silinenEkipmanlar.ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);

                // Takimlar follow the same add, modify and delete rule as the Ekipmanlar above.
                var ortakTakimlar = Enumerable.ToList(DbContext.IsEmriMakineTakimlar.Where(x => x.IsEmriMakineId == guncellenenMakine.Id));                
                var eklenenTakimlar = Enumerable.ToList(System.Linq.Enumerable.Where(guncellenenMakine.Takimlar, x => x.Id == 0));
                var guncellenenTakimlar = Enumerable.ToList(System.Linq.Enumerable.Where(guncellenenMakine.Takimlar, x => x.Id > 0));
                var silinenTakimlar = Enumerable.ToList(System.Linq.Enumerable.Where(ortakTakimlar, x => !Enumerable.Any(guncellenenMakine.Takimlar, y => y.Id == x.Id)));

                eklenenTakimlar.ForEach(x => DbContext.Entry(x).State = EntityState.Added);
                guncellenenTakimlar.ForEach(x => DbContext.Entry(x).State = EntityState.Modified);
                silinenTakimlar.ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);
            }
            foreach(var silinenIsEmriMakine in silinenMakineler)
            {
                DbContext.Entry(silinenIsEmriMakine).State = EntityState.Deleted;
                // The child lists come from the Includes in IsEmriIdIleBul, so removing a machine
                // also removes its stored children.
                silinenIsEmriMakine.Ekipmanlar.ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);
                silinenIsEmriMakine.Takimlar.ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);
            }
        }
    }
}
