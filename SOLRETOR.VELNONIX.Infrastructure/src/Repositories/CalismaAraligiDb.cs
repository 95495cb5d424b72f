using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class CalismaAraligiDb : Repository<CalismaAraligi>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dbContext"></param>
        /// <param name="loggerFactory"></param>
        public CalismaAraligiDb(VELNONIXDbContext dbContext, Microsoft.Extensions.Logging.ILoggerFactory loggerFactory) : base(dbContext, loggerFactory) {

        }

        /// <summary>
        /// Liste getirir
        /// </summary>
        /// <returns></returns>
        public List<CalismaAraligi> Listele() =>
                           DbContext.CalismaAraliklari.OrderBy(x => x.Baslangic).ToList();

        /// <summary>
        /// Aktif olanları listeler
        /// </summary>
        /// <returns></returns>
        public List<CalismaAraligi> AktifOlanlariListele() =>
                                            DbContext.CalismaAraliklari.Where(x => x.Aktif).OrderBy(x => x.Baslangic).ToList();

        public CalismaAraligi IdIleBul(int id) =>
                              DbContext.CalismaAraliklari.FirstOrDefault(x => x.Id == id);

        /// <summary>
        /// Verilen Ad Değerini Kullanan Kayıt Var Mı Kontrol Eder
        /// </summary>
        /// <param name="ad"></param>
        /// <param name="haricTutulacakId">Haric tutulacak ayar ID</param>
        /// <returns></returns>
        public bool AdKullanimdaMi(string ad, int? haricTutulacakId = null)
        {
            // Null becomes 0, which no stored record uses, so no record is excluded when adding.
            int haricId = haricTutulacakId ?? 0;
            // Pass the record's own id when renaming it so it does not count as a clash with
            // itself.
            return DbContext.CalismaAraliklari.Any(x => x.Ad == ad && x.Id != haricId);
        }

        /// <summary>
        /// Çalışma aralığı ile ilgili bağlantıları siler
        /// </summary>
        /// <param name="calismaAraligiId"></param>
        public void BaglantilariSil(int calismaAraligiId)
        {
            // Link rows to general shifts are loaded then marked deleted; nothing is removed until
            // the context is saved.
            var baglantilar = DbContext.GenelVardiyaCalismaAraliklari.Where(x => x.CalismaAraligiId == calismaAraligiId).ToList();
            baglantilar.ForEach(x =>
            {
                // Setting the state directly marks each loaded link row for deletion without
                // calling Remove.
                DbContext.Entry(x).State = Microsoft.EntityFrameworkCore.EntityState.Deleted;
            });
        }
    }
}
