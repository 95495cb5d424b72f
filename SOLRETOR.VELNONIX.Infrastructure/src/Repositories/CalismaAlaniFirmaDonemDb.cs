/*
 * Lists CALISMAALANIFIRMADONEM rows and reconciles the rows of one CALISMAALANIID against an
 * incoming list, matching them by ID.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class CalismaAlaniFirmaDonemDb : Repository<CALISMAALANIFIRMADONEM>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dbContext"></param>
        /// <param name="loggerFactory"></param>
        public CalismaAlaniFirmaDonemDb(VELNONIXDbContext dbContext, Microsoft.Extensions.Logging.ILoggerFactory loggerFactory) : base(dbContext, loggerFactory) {

        }

        /// <summary>
        /// Çalışma alanlarını listeler
        /// </summary>
        /// <returns></returns>
        public List<CALISMAALANIFIRMADONEM> Listele() => DbContext.CALISMAALANIFIRMADONEM.ToList();

        public void TopluEkleGuncelleSil(int calismaAlaniId, List<CALISMAALANIFIRMADONEM> liste)
        {
            // Stored rows are read with AsNoTracking, so the context does not hold its own copies
            // of them next to the incoming entities with the same keys that Guncelle receives.
            var dbKayitlar = DbContext.CALISMAALANIFIRMADONEM.AsNoTracking().Where(x => x.CALISMAALANIID == calismaAlaniId).ToList();
            // ID 0 means new and a positive ID means existing; an ID below zero falls into neither
            // group. For example, stored {5,6} and incoming {0,5} add one row, update 5 and delete
            // 6.
            var eklenecekler = liste.Where(x => x.ID == 0).ToList();
            var guncellenecekler = liste.Where(x => x.ID > 0).ToList();
            var silinecekler = dbKayitlar.Where(x => !liste.Any(y => y.ID == x.ID)).ToList();
            
            eklenecekler.ForEach(x => Ekle(x));
            guncellenecekler.ForEach(x => Guncelle(x));
            silinecekler.ForEach(x => Sil(x));
        }
    }
}
