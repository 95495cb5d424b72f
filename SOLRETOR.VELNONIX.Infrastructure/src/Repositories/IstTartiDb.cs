/*
 * Reconciles the ISTTARTI rows stored for a station with a wanted list. It loads the existing rows
 * by IstasyonId and compares both lists by TeraziId to decide which entries go to the base Ekle
 * and which rows go to Sil.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class IstTartiDb : Repository<ISTTARTI>
    {
        public IstTartiDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<ISTTARTI> IstasyonIdIleBul(int istasyonId)
        {
            return DbContext.Set<ISTTARTI>().Where(x => x.IstasyonId == istasyonId).ToList();
        }

        public void TopluEkleGuncelleSil(Istasyon istasyon, List<ISTTARTI> teraziler)
        {
            // A station with Id 0 or less gets an empty current list, so every given entry is
            // added and nothing is removed.
            var mevcutKayitlar = istasyon.Id > 0 ? IstasyonIdIleBul(istasyon.Id) : new List<ISTTARTI>();

            var eklenecek = teraziler.Where(m => !mevcutKayitlar.Any(x => x.TeraziId == m.TeraziId)).ToList();
            var silinecek = mevcutKayitlar.Where(m => !teraziler.Any(x => x.TeraziId == m.TeraziId)).ToList();

            eklenecek.ForEach(x => Ekle(x));
            silinecek.ForEach(x => Sil(x));
        }
    }
}
