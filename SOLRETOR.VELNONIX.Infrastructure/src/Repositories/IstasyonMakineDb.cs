/*
 * Keeps a station's IstasyonMakine links in line with a wanted list by comparing MakineId values
 * against the rows already stored for that station.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class IstasyonMakineDb : Repository<IstasyonMakine>
    {
        public IstasyonMakineDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<IstasyonMakine> IstasyonIdIleBul(int istasyonId)
        {
            return DbContext.IstasyonMakineler.Where(x => x.IstasyonId == istasyonId).ToList();
        }

        public void TopluEkleGuncelleSil(Istasyon istasyon, List<IstasyonMakine> makineler)
        {
            var mevcutKayitlar = istasyon.Id > 0 ? IstasyonIdIleBul(istasyon.Id) : new List<IstasyonMakine>();

            // Example: stored machines 1 and 2 with wanted machines 2 and 3 give 3 to Ekle and 1
            // to Sil. Machine 2 is left as it is, so its other fields are not written.
            var eklenecek = makineler.Where(m => !mevcutKayitlar.Any(x => x.MakineId == m.MakineId)).ToList();
            var silinecek = mevcutKayitlar.Where(m => !makineler.Any(x => x.MakineId == m.MakineId)).ToList();

            eklenecek.ForEach(x => Ekle(x));
            silinecek.ForEach(x => Sil(x));
        }
    }
}
