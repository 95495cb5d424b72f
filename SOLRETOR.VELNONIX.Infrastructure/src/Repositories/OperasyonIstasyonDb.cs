/*
 * Reads operation–station links and brings the stations attached to one operation in line with an
 * incoming list, comparing incoming and stored rows by station id only.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class OperasyonIstasyonDb : Repository<OperasyonIstasyon>
    {
        public OperasyonIstasyonDb(VELNONIXDbContext dbContext
            , ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        { }


        public List<OperasyonIstasyon> Listele()
           => DbContext.OperasyonIstasyonlar.ToList();
        public List<OperasyonIstasyon> IstasyonIdIleBul(int istasyonId)
           => DbContext.OperasyonIstasyonlar.Where(x => x.IstasyonId == istasyonId).ToList();
        public List<OperasyonIstasyon> OperasyonIdIleBul(int operasyonId)
           => DbContext.OperasyonIstasyonlar.Where(x => x.OperasyonId == operasyonId).ToList();

        public void TopluEkleGuncelleSil(Operasyon operasyon
            , List<OperasyonIstasyon> operasyonIstasyonlar)
        {
            // Links sent together with a new operation carry OperasyonId 0; they take the
            // operation's id before the comparison so that added rows point at it.
            foreach (var model in operasyonIstasyonlar)
                if(model.OperasyonId==0)
                    model.OperasyonId = operasyon.Id;

            // For an operation with no positive Id nothing is stored yet, so every incoming link
            // is added and none is removed.
            var mevcutKayitlar = operasyon.Id > 0 ? OperasyonIdIleBul(operasyon.Id) : new List<OperasyonIstasyon>();
            var ilaveEdilecekler = operasyonIstasyonlar
                .Where(m => !mevcutKayitlar.Any(x => x.IstasyonId == m.IstasyonId))
                .ToList();
            // Example: stored stations 1 and 2 with incoming 2 and 3 add station 3 and remove
            // station 1; station 2 is left as stored, with no update.
            var silinecekler = mevcutKayitlar
                .Where(m => !operasyonIstasyonlar.Any(x => x.IstasyonId == m.IstasyonId))
                .ToList();

            // Additions go to the base Ekle before removals go to Sil.
            ilaveEdilecekler.ForEach(x => Ekle(x));
            silinecekler.ForEach(x => Sil(x));
        }
    }
}
