/*
 * Keeps a shift's holiday days in step with a list from the caller. TopluKaydet sends days with Id
 * 0 to the base Ekle and the rest to Guncelle. It then passes to Sil every stored day of the shift
 * that the list no longer holds. VardiyaIdIleSil passes all of the shift's stored days to Sil.
 */
using System.Collections.Generic;
using System.Linq;

using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class TatilGunuDb : Repository<TatilGunu>
    {
        public TatilGunuDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {

        }

        public List<TatilGunu> VardiyaIdIleBul(int vardiyaId)
        {
            return DbContext.TatilGunleri.Where(x => x.VardiyaId == vardiyaId).ToList();
        }

        public void TopluKaydet(int vardiyaId, List<TatilGunu> gunler)
        {
            // A null list is treated as empty, so every stored day of the shift ends up in the
            // delete set.
            gunler = gunler ?? new List<TatilGunu>();
            // The stored ids are read before the loop, so days added by Ekle below never fall into
            // the delete set.
            var silinecekIdler = DbContext.TatilGunleri
                .AsNoTracking()
                .Where(x => x.VardiyaId == vardiyaId)
                .Select(x => x.Id)
                .ToList();

            // Example: stored ids 1, 2 and 3 with incoming ids 2 and 0 give an update of 2 and an
            // insert of the new day. They also give Sil calls for 1 and 3, using stub entities
            // that carry only Id and VardiyaId.
            foreach (TatilGunu gun in gunler)
            {
                // Every incoming day is moved onto this shift, even one that carried another
                // VardiyaId.
                gun.VardiyaId = vardiyaId;
                if (gun.Id==0)
                    Ekle(gun);
                else
                    Guncelle(gun);
            }

            // Gelen listede olmayan kayıtları sil
            silinecekIdler
                .Where(id => !gunler.Any(x => x.Id == id))
                .ToList()
                .ForEach(id => Sil(new TatilGunu { Id = id, VardiyaId = vardiyaId }));
        }


        public void VardiyaIdIleSil(int vardiyaId)
        {
            VardiyaIdIleBul(vardiyaId).ForEach(Sil);
        }

    }
}
