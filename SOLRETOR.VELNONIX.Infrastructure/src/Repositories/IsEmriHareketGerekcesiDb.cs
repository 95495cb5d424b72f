/*
 * Reads and syncs work-order movement reasons and their option lists. Bul loads the reasons with
 * their Secenekler and then narrows them by the filter. EkleGuncelleSil treats the given list as
 * the whole desired set: items with Id 0 are added and positive Ids are updated. Stored reasons
 * missing from the list are marked inactive rather than deleted, while missing options are
 * removed. Changes are only staged on the context, and nothing here saves them.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using Microsoft.Extensions.Logging;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class IsEmriHareketGerekcesiDb : Repository<IsEmriHareketGerekcesi>
    {
        public  IsEmriHareketGerekcesiDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory ) : base(dbContext, loggerFactory )
        {
        }

        public List<IsEmriHareketGerekcesi> Bul(IsEmriHareketGerekcesiFiltre filtre)
        {
            IQueryable<IsEmriHareketGerekcesi> query = DbContext.IsEmriHareketGerekceleri
                .Include(x => x.Secenekler);
            query = filtre.Uygula(query);
            return query.ToList();
        }

        public void EkleGuncelleSil(List<IsEmriHareketGerekcesi> liste)
        {
            // Loaded before any Add, so the final pass only looks at rows that were already
            // stored.
            List<IsEmriHareketGerekcesi> mevcutlar = DbContext.IsEmriHareketGerekceleri.ToList();
            foreach (var kalem in liste)
            {
                if (kalem.Id == 0)
                {
                    DbContext.IsEmriHareketGerekceleri.Add(kalem);
                }
                if (kalem.Id > 0) {
                    DbContext.IsEmriHareketGerekceleri.Update(kalem);
                }
                 // For a new reason the Id is still 0 here, so the option pass compares against
                 // stored options whose parent Id is 0.
                 SecenekleriEkleGuncelleSil(kalem, kalem.Secenekler);
            }
            foreach (var mevcut in mevcutlar)
            {
                // Example: stored Ids 1, 2 and 3, with incoming 1, 3 and a new item, marks only 2
                // with Aktif = false.
                if(!liste.Any(x => x.Id == mevcut.Id))
                {
                    mevcut.Aktif = false;
                    DbContext.IsEmriHareketGerekceleri.Update(mevcut);
                }
            }

        }

        private void SecenekleriEkleGuncelleSil(IsEmriHareketGerekcesi gerekce, List<IsEmriHareketGerekceSecenegi> liste)
        {
            List<IsEmriHareketGerekceSecenegi> mevcutlar = DbContext.IsEmriHareketGerekceSecenekleri.Where(x => x.IsEmriHareketGerekcesiId == gerekce.Id).ToList();
            // New options are linked through the navigation property, so the parent key is filled
            // in when the context saves, even for a new reason.
            liste.Where(x => x.Id==0).ToList().ForEach(x => { x.IsEmrihareketGerekcesi = gerekce; DbContext.IsEmriHareketGerekceSecenekleri.Add(x); });
            liste.Where(x => x.Id > 0).ToList().ForEach(x => DbContext.IsEmriHareketGerekceSecenekleri.Update(x));
            foreach (var mevcut in mevcutlar)
            {
                if (!liste.Any(x => x.Id == mevcut.Id))
                {
                    // Unlike reasons, options left out of the list are deleted outright.
                    DbContext.IsEmriHareketGerekceSecenekleri.Remove(mevcut);
                }
            }
        }
    }
}
