/*
 * Lists the links between machines and machine types, and syncs one machine's type links with a
 * given list. Links are matched only on MakineTuruId. Given types that are not stored are added,
 * and stored types that are not given are removed, through the base class's Ekle and Sil.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    #region adonet

    #endregion

    #region entityframework
    public class MakineMakineTuruDb : Repository<MakineMakineTuru>
    {
        public MakineMakineTuruDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<MakineMakineTuru> Listele()
        {
            return DbContext.MakineMakineTurleri.ToList();
        }

        public List<MakineMakineTuru> MakineIdIleBul(int makineId)
        {
            return DbContext.MakineMakineTurleri.Where(x => x.MakineId == makineId).ToList();
        }

        public void TopluEkleGuncelleSil(Makine makine, List<MakineMakineTuru> makineGrup)
        {
            // If makine.Id is zero or less, nothing is read from the database. All given links
            // count as new, and none are removed.
            var mevcutKayitlar = makine.Id > 0 ? MakineIdIleBul(makine.Id) : new List<MakineMakineTuru>();

            // Yeni olanlar
            var eklenecekler = makineGrup
                .Where(m => mevcutKayitlar.All(x => x.MakineTuruId != m.MakineTuruId))
                .ToList();

            // Silinecekler
            var silinecekler = mevcutKayitlar
                .Where(m => makineGrup.All(x => x.MakineTuruId != m.MakineTuruId))
                .ToList();

            // Example: the machine is stored with types {4, 7} and given {7, 9}. Type 9 is added,
            // type 4 is removed and type 7 is kept. A repeated new type id in makineGrup is added
            // once per occurrence.
            eklenecekler.ForEach(x => Ekle(x));
            silinecekler.ForEach(x => Sil(x));
        }
    }
    #endregion
}
