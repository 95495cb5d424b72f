/*
 * Reads custom codes by type and by code, and replaces the whole set of codes of one type through
 * TopluEkleGuncelleSil.
 */
using System.Collections.Generic;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Linq;
using Microsoft.Extensions.Logging;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class OzelKodDb : Repository<OzelKod>
    {
        public OzelKodDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<OzelKod> Listele()
        {
            return DbContext.OzelKodlar.ToList();
        }

        public List<OzelKod> TipIleBul(OzelKodlar tip)
        {
            return DbContext.OzelKodlar.Where(x => x.Tip == tip).ToList();
        }

        /// <summary>
        /// An Id of 0 marks a new code passed to the inherited Ekle, and a positive Id is passed to
        /// Guncelle. Stored codes of this type whose Id is not in liste go to Sil, and negative Ids
        /// are neither added nor updated. For stored Ids 3 and 4 and liste Ids 0 and 3, the new
        /// code is added, 3 is updated and 4 is removed.
        /// </summary>
        public void TopluEkleGuncelleSil(OzelKodlar tip, List<OzelKod> liste)
        {
            var mevcutListe = TipIleBul(tip);
            var eklenecekler = liste.Where(x => x.Id == 0).ToList();
            var guncellenecekler = liste.Where(x => x.Id > 0).ToList();
            var silinecekler = mevcutListe.Where(x => !liste.Any(y => y.Id == x.Id)).ToList();

            eklenecekler.ForEach(Ekle);
            guncellenecekler.ForEach(Guncelle);
            silinecekler.ForEach(Sil);
        }

        public bool TipVeKoduVarMi(string kod, OzelKodlar tip)
        {
            return DbContext.OzelKodlar.Any(x => x.Kod == kod && x.Tip == tip);
        }

        public OzelKod TipVeKoduIleBul(string kod, OzelKodlar tip)
        {
            return DbContext.OzelKodlar.Where(x => x.Kod == kod && x.Tip == tip).FirstOrDefault();
        }
    }
}
