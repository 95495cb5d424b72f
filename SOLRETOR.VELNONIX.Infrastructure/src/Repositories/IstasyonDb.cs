/*
 * Reads Istasyon rows from the shared context and answers checks against other tables before a
 * station is retired, deleted or renumbered. Single lookups return null from FirstOrDefault when
 * nothing matches.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class IstasyonDb : Repository<Istasyon>
    {
        public IstasyonDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<Istasyon> Bul(IstasyonFiltre filtre)
        {
            return filtre.Uygula(DbContext.Istasyonlar).ToList();
        }

        public List<Istasyon> Listele()
        {
            return DbContext.Istasyonlar.OrderBy(x => x.Id).ToList();
        }

        public Istasyon IdIleBul(int id)
        {
            return DbContext.Istasyonlar.FirstOrDefault(x => x.Id == id);
        }

        public List<Istasyon> IdlerIleBul(List<int> idler)
        {
            return DbContext.Istasyonlar.Where(x => idler.Contains(x.Id)).ToList();
        }

        public Istasyon AdiIleBul(string adi)
        {
            // Matches on Aciklama. If several stations share that value, whichever row the
            // database returns first comes back, since no order is set.
            return DbContext.Istasyonlar.FirstOrDefault(x => x.Aciklama == adi);
        }

        /// <summary>
        /// A station may be retired only while neither RotaPlanlari nor ReceteRotaPlanlari refers
        /// to it. IsEmirleri do not block this here, unlike in IstasyonSilinebilirMi.
        /// </summary>
        public bool IstasyonKullanimDisiYapilabilirMi(int istasyonId)
        {
            if (DbContext.RotaPlanlari.Any(x => x.IstasyonId == istasyonId))
            {
                return false;
            }

            if (DbContext.ReceteRotaPlanlari.Any(x => x.IstasyonId == istasyonId))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Deletion needs RotaPlanlari, ReceteRotaPlanlari, IsEmirleri and IsEmriDurumHareketleri
        /// all free of the station. The first hit returns false without querying the rest.
        /// </summary>
        public bool IstasyonSilinebilirMi(int istasyonId)
        {
            if (DbContext.RotaPlanlari.Any(x => x.IstasyonId == istasyonId))
            {
                return false;
            }

            if (DbContext.ReceteRotaPlanlari.Any(x => x.IstasyonId == istasyonId))
            {
                return false;
            }

            if (DbContext.IsEmirleri.Any(x => x.IstasyonId == istasyonId))
            {
                return false;
            }

            if (DbContext.IsEmriDurumHareketleri.Any(x => x.IstasyonId == istasyonId))
            {
                return false;
            }

            return true;
        }

        public bool IstasyonNoKullanimdaMi(int istasyonId, int istasyonNo)
        {
            // The station itself is excluded, so saving station 5 with its own No is no clash,
            // while another station already holding that No gives true.
            return DbContext.Istasyonlar.Any(x => x.Id != istasyonId && x.No == istasyonNo);
        }
    }
}
