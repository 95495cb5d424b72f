/*
 * Keeps the properties attached to a property set in step with a given list, matching rows by
 * OzellikId. Stored rows are read for the set, and the incoming list is split into rows to add,
 * rows whose order is written onto the stored row, and stored rows to delete. The three groups are
 * processed in that order.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class OzellikSetOzelligiDb : Repository<OzellikSetOzelligi>
    {
        public OzellikSetOzelligiDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }
        public List<OzellikSetOzelligi> Listele()
        {
            return DbContext.OzellikSetOzellikleri.ToList();
        }
        public List<OzellikSetOzelligi> OzellikSetIdIleBul(int ozellikSetId)
        {
            return DbContext.OzellikSetOzellikleri
                .Where(x => x.OzellikSetId == ozellikSetId)
                .OrderBy(x => x.Siralama)
                .ToList();
        }
        public void TopluEkleGuncelleSil(OzellikSet ozellikSet, List<OzellikSetOzelligi> ozellikSetOzelligileri)
        {
            // A set with Id 0 or less has no stored rows, so every incoming property is added and
            // none is reordered or deleted. Example: stored properties {1, 2} and incoming {2, 3}
            // give 3 added and 1 deleted.
            var mevcutKayitlar = ozellikSet.Id > 0 
                ? OzellikSetIdIleBul(ozellikSet.Id)
                : new List<OzellikSetOzelligi>();
            // Değişiklikler
            // Yeni eklenen özellikler
            var eklenecekOzellikleri = ozellikSetOzelligileri.Where(m => !mevcutKayitlar.Any(x => x.OzellikId == m.OzellikId)).ToList();
            // Siralama güncellenenler
            var siralamaGuncellenenOzellikleri = ozellikSetOzelligileri.Where(g => mevcutKayitlar.Any(x => x.OzellikId == g.OzellikId || x.Siralama != g.Siralama)).ToList();
            // Silinen değerler
            var silinecekOzellikleri = mevcutKayitlar.Where(m => !ozellikSetOzelligileri.Any(x => x.OzellikId == m.OzellikId)).ToList();
            eklenecekOzellikleri.ForEach(x => Ekle(x));
            foreach (var isg in siralamaGuncellenenOzellikleri)
            {
                // The stored row is fetched again and only its Siralama is copied, so other fields
                // of the incoming item are not written, and when no stored row matches the item is
                // skipped.
                var ozellikSetOzelligi = OzellikSetIdVeOzellikIdIleBul(ozellikSet.Id, isg.OzellikId);
                if (ozellikSetOzelligi != null)
                {
                    ozellikSetOzelligi.Siralama = isg.Siralama;
                    Guncelle(ozellikSetOzelligi);
                }
            }
            silinecekOzellikleri.ForEach(x => Sil(x));
        }
        public OzellikSetOzelligi OzellikSetIdVeOzellikIdIleBul(int ozellikSetId, int ozellikId)
        {
            return DbContext.OzellikSetOzellikleri
                .Where(x => x.OzellikSetId == ozellikSetId && x.OzellikId == ozellikId)
                .FirstOrDefault();
        }
    }
}
