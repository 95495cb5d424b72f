/*
 * Reads OzellikDeger rows whose Modul is hicbirsi, with OzellikSet and Ozellik loaded, and syncs
 * one production's stored values with an incoming list. TopluEkleGuncelleSil loads the current
 * rows via UretimIdIleBul, matches them to incoming ones with ReferanslarAyniMi, then passes each
 * group to the base Ekle, Guncelle and Sil.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using Microsoft.EntityFrameworkCore;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class OzellikDegerDb : Repository<OzellikDeger>
    {
        public OzellikDegerDb(VELNONIXDbContext dbContext,ILoggerFactory loggerFactory) : base(dbContext,loggerFactory)
        {
        }

        public List<OzellikDeger> UretimIdIleBul(int uretimId)
        {
            return DbContext.OzellikDegerler
                .Include(x=>x.OzellikSet)
                .Include(x=>x.Ozellik)
                .Where(x=>x.Modul==ModulOzellikTipi.hicbirsi && x.UretimId==uretimId).ToList();
        }

        public List<OzellikDeger> TurIdIleBul(OzellikTurUretim tur, int referans)
        {
            return DbContext.OzellikDegerler
                .Include(x=>x.OzellikSet)
                .Include(x=>x.Ozellik)
                .Where(x=>x.Modul==ModulOzellikTipi.hicbirsi && x.Tur==(short)tur && x.REF==referans).ToList();
        }


        public void TopluEkleGuncelleSil(int uretimId,List<OzellikDeger> ozellikDegerleri)
        {
            // With uretimId 0 or below nothing is loaded, so every incoming value is added and
            // nothing is deleted.
            List<OzellikDeger> mevcutOzellikDegerleri=uretimId>0?UretimIdIleBul(uretimId):new List<OzellikDeger>();

            //eklenmeli olanlar
            List<OzellikDeger> eklenmeli=ozellikDegerleri.Where(o => !mevcutOzellikDegerleri.Any(m => m.ReferanslarAyniMi(o))).ToList();

            //guncellenmesi gerekenler
            List<OzellikDeger> guncellenmeli=ozellikDegerleri.Where(o => mevcutOzellikDegerleri.Any(m => m.ReferanslarAyniMi(o) && !o.GuncelMi(m))).ToList();

            //silinmeli
            List<OzellikDeger> silinmeli=mevcutOzellikDegerleri.Where(m => !ozellikDegerleri.Any(o => o.ReferanslarAyniMi(m))).ToList();

            //değişiklikler
            eklenmeli.ForEach(o=>Ekle(o));
            // Only matched values that GuncelMi reports as out of date are updated, and the
            // incoming object is what gets passed to Guncelle.
            guncellenmeli.ForEach(o=>Guncelle(o));
            silinmeli.ForEach(m=>Sil(m));

        }
    }
}
