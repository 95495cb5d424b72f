/*
 * Repository for CalismaSaati rows tied to a vardiya: filtered and per-vardiya lookups, plus
 * TopluKaydet, which makes a vardiya's stored hours match a given list by inserting, updating and
 * deleting, and a delete of all rows for one vardiya.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class CalismaSaatiDb : Repository<CalismaSaati>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dbContext"></param>
        /// <param name="loggerFactory"></param>
        public CalismaSaatiDb(VELNONIXDbContext dbContext, Microsoft.Extensions.Logging.ILoggerFactory loggerFactory) : base(dbContext, loggerFactory) {

        }

        /// <summary>
        /// Liste getirir
        /// </summary>
        /// <returns></returns>
        public List<CalismaSaati> Listele() => DbContext.CalismaSaatleri.ToList();

        /// <summary>
        /// CalismaSaatleri bulma
        /// </summary>
        /// <param name="filtre"></param>
        public List<CalismaSaati> Bul(CalismaSaatleriFiltre filtre)
        {
            return filtre.Uygula(DbContext.CalismaSaatleri).ToList();
        }

        /// <summary>
        /// Null when no row has this id.
        /// </summary>
        public CalismaSaati IdIleBul(int id) =>
                            DbContext.CalismaSaatleri.FirstOrDefault(x => x.Id == id);

        /// <summary>
        /// VardiyaId ile çalışma saatlerini getirir
        /// </summary>
        /// <param name="vardiyaId"></param>
        /// <returns></returns>
        public List<CalismaSaati> VardiyaIdIleBul(int vardiyaId) => DbContext.CalismaSaatleri
                                                                             .Where(x => x.VardiyaId == vardiyaId)
                                                                             .OrderBy(x => x.Gun)
                                                                             .ThenBy(x => x.Baslangic)
                                                                             .ToList();

        public void TopluKaydet(int vardiyaId, List<CalismaSaati> calismaSaatleri)
        {
            // A null list is treated as empty, which deletes every stored row of the vardiya.
            calismaSaatleri = calismaSaatleri ?? new List<CalismaSaati>();
            // Only the ids are read, untracked and before any Ekle call, so rows added in this
            // pass are never marked for deletion.
            var mevcutIdler = DbContext.CalismaSaatleri.AsNoTracking().Where(x => x.VardiyaId == vardiyaId).Select(x => x.Id).ToList();
            foreach(var calismaSaati in calismaSaatleri)
            {
                // Each item is bound to this vardiya, whatever VardiyaId it came with.
                calismaSaati.VardiyaId = vardiyaId;
                if (calismaSaati.Id == 0)
                    Ekle(calismaSaati);
                else
                    Guncelle(calismaSaati);
            }
            // Stored ids missing from the list are deleted through stubs that carry only Id and
            // VardiyaId, without loading the rows. For example, stored {10,11} and incoming [Id 0,
            // Id 10] add one row, update 10 and delete 11.
            mevcutIdler.Where(id => !calismaSaatleri.Any(x => x.Id == id)).ToList().ForEach(id => Sil(new CalismaSaati { Id = id, VardiyaId = vardiyaId }));
        }

        public void VardiyaIdIleSil(int vardiyaId)
        {
            // Loads the vardiya's rows through VardiyaIdIleBul and passes each to Sil; if there
            // are no rows, nothing is removed.
            VardiyaIdIleBul(vardiyaId).ForEach(Sil);
        }
    }
}
