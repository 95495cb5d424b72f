using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
	/// <summary>
	/// Repository for routes, including reference checks made before a route is made inactive or
	/// deleted.
	/// </summary>
	public class RotaDb : Repository<Rota>
    {
        public RotaDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {
        }

        /// <summary>
        /// Rota kayıtlarını filtreye göre bulur.
        /// </summary>
        /// <param name="filtre">Rota filtre nesnesi.</param>
        /// <returns>Filtrelenen rota listesi.</returns>
        public List<Rota> Bul(RotaFiltre filtre)
        {
            // The filter object builds the query, so which conditions and ordering apply is
            // decided inside Uygula.
            return filtre.Uygula(DbContext.Rotalar).ToList();
        }

        /// <summary>
        /// Rotaları rota No sırasına göre listeler.
        /// </summary>
        /// <returns>Rota listesi.</returns>
        public List<Rota> Listele()
        {
            return DbContext.Rotalar.OrderBy(x => x.No).ToList();
        }

        /// <summary>
        /// Id'ye göre tek rota kaydı getirir.
        /// </summary>
        /// <param name="id">Rota Id.</param>
        /// <returns>Bulunan rota veya null.</returns>
        public Rota IdIleBul(int id)
        {
            return DbContext.Rotalar.FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// Açıklamaya göre tek rota kaydı getirir.
        /// </summary>
        /// <param name="adi">Aranan açıklama.</param>
        /// <returns>Bulunan rota veya bulunamazsa null.</returns>
        public Rota AdiIleBul(string adi)
        {
            // Matches on Aciklama, not No; if several routes share a description, one unspecified
            // match is returned.
            return DbContext.Rotalar.FirstOrDefault(x => x.Aciklama == adi);
        }

        /// <summary>
        /// Kullanım Dışı (Pasif) yapılma öncesi rotanın Rota Planı veya Reçete Rota Planı
        /// kayıtlarında kullanılıp kullanılmadığını kontrol eder.
        /// </summary>
        /// <param name="rotaId">Rota Id.</param>
        /// <returns>Kullanıldığı bir kayıt yoksa True, aksi halde False.</returns>
        public bool RotaKullanimDisiYapilabilirMi(int rotaId)
        {
            // Only route plans and recipe route plans block making a route inactive, while work
            // orders and status movements do not.
            if (DbContext.RotaPlanlari.Any(x => x.RotaId == rotaId))
            {
                return false;
            }

            if (DbContext.ReceteRotaPlanlari.Any(x => x.RotaId == rotaId))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rota silinmeden önce referansları kontrol eder.
        /// İş emirlerinde kullanılan rotalar silinemez.
        /// </summary>
        /// <param name="rotaId">Rota Id.</param>
        /// <returns>Silinebilir ise True.</returns>
        public bool RotaSilinebilirMi(int rotaId)
        {
            // Deletion is stricter than deactivation: it also checks work orders and work order
            // status movements.
            if (DbContext.RotaPlanlari.Any(x => x.RotaId == rotaId))
            {
                return false;
            }

            if (DbContext.ReceteRotaPlanlari.Any(x => x.RotaId == rotaId))
            {
                return false;
            }

            if (DbContext.IsEmirleri.Any(x => x.RotaId == rotaId))
            {
                return false;
            }

            if (DbContext.IsEmriDurumHareketleri.Any(x => x.RotaId == rotaId))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rota No daha önce başka bir rotada kullanılıyor mu kontrol eder.
        /// </summary>
        /// <param name="rotaId">Düzenlenen rota Id.</param>
        /// <param name="rotaNo">Kontrol edilecek rota No.</param>
        /// <returns>Kullanılıyor ise True.</returns>
        public bool RotaNoKullanimdaMi(int rotaId, int rotaNo)
        {
            // Excluding the route's own id lets an edited route keep its number; for a new route,
            // 0 is passed so every saved route is checked.
            return DbContext.Rotalar.Any(x => x.Id != rotaId && x.No == rotaNo);
        }
    }
}
