using Microsoft.EntityFrameworkCore;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
	/// <summary>
	/// Repository for route plans, the ordered operations of a route.
	/// </summary>
	public class RotaPlaniDb : Repository<RotaPlani>
    {
        public RotaPlaniDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {
        }

        /// <summary>
        /// Tüm rota planlarını listeler.
        /// </summary>
        /// <returns>Rota planı listesi.</returns>
        public List<RotaPlani> Listele()
        {
            return DbContext.RotaPlanlari.ToList();
        }

        /// <summary>
        /// Belirtilen Rota Id'ye ait rota planlarını getirir.
        /// </summary>
        /// <param name="rotaId">Rota Id.</param>
        /// <returns>Rota plan listesi.</returns>
        public List<RotaPlani> RotaIdIleBul(int rotaId)
        {
            // Ordered by operation sequence so callers get the steps in run order.
            return DbContext.RotaPlanlari.Where(x => x.RotaId == rotaId).OrderBy(x => x.OperasyonSirasi).ToList();
        }

        /// <summary>
        /// Belirtilen rota No'ya ait rota planlarını operasyon sırasına göre getirir.
        /// </summary>
        /// <param name="rotaNo">Rota No.</param>
        /// <returns>Rota plan listesi.</returns>
        public List<RotaPlani> RotaNoIleBul(int rotaNo)
        {
            return DbContext.RotaPlanlari.Where(x => x.RotaNo == rotaNo).OrderBy(x => x.OperasyonSirasi).ToList();
        }

        /// <summary>
        /// Rota Planı silinmeden önce Reçete Rota Planı kayıtlarında kullanılıyor mu kontrol eder.
        /// </summary>
        /// <returns>Silinebilir ise True.</returns>
        public bool RotaPlaniSilinebilirMi(int rotaId, int operasyonId, int istasyonId)
        {
            // A route plan is identified here by route, operation and station rather than its id,
            // and recipe route plans are matched on the same three fields.
            if (DbContext.ReceteRotaPlanlari.Any(x => x.RotaId == rotaId && x.OperasyonId == operasyonId && x.IstasyonId == istasyonId))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Aynı rota, operasyon ve istasyon için rota planı kaydı var mı kontrol eder.
        /// </summary>
        /// <returns>Kullanılıyor ise True.</returns>
        public bool RotaPlaniKullanimdaMi(int rotaId, int operasyonId, int istasyonId)
        {
            if (DbContext.RotaPlanlari.Any(x => x.RotaId == rotaId && x.OperasyonId == operasyonId && x.IstasyonId == istasyonId))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Rota Id'ye ait rota planlarına toplu ekleme, güncelleme ve silme işlemleri yapar.
        /// </summary>
        /// <param name="rotaId">Rota Id.</param>
        /// <param name="liste">Rota Planı Listesi.</param>
        public void TopluEkleGuncelleSil(int rotaId, List<RotaPlani> liste)
        {
            // The current rows are read before any change is queued, so the delete list reflects
            // the stored state.
            List<RotaPlani> eski = RotaIdIleBul(rotaId);
            // Id 0 marks a new row; any positive id is treated as an update of an existing row.
            List<RotaPlani> ekle = liste.Where(x => x.Id == 0).ToList();
            List<RotaPlani> degis = liste.Where(x => x.Id > 0).ToList();
            // Stored rows whose id is missing from the incoming list are deleted, so an empty list
            // removes every plan of the route.
            List<RotaPlani> sil = eski.Where(x => liste.Any(y => y.Id == x.Id) == false).ToList();

            // Changes are only queued here; nothing reaches the database until the caller saves.
            ekle.ForEach(Ekle);
            degis.ForEach(Guncelle);
            sil.ForEach(Sil);
        }
    
        /// <summary>
        /// Plan rows of one route in operation order, each with its route, operation, station,
        /// recipe and machines loaded and the route's description and process type copied onto it
        /// for the selection screens.
        /// </summary>
        public List<RotaPlaniSecViewModel> RotaPlaniSecViewBul(int rotaId)
        {
            return DbContext.RotaPlanlari
                .Include(x => x.Rota).Include(x => x.Operasyon).Include(x => x.Istasyon).Include(x => x.Tarif)
                .Include(x => x.Makineler)
                .Where(x => x.RotaId == rotaId)
                .OrderBy(x => x.OperasyonSirasi)
                .ToList()
                .Select(x => new RotaPlaniSecViewModel
                {
                    Id = x.Id,
                    RotaId = x.RotaId,
                    RotaNo = x.RotaNo,
                    RotaAdi = x.RotaAdi,
                    OperasyonSirasi = x.OperasyonSirasi,
                    OperasyonId = x.OperasyonId,
                    OperasyonNo = x.OperasyonNo,
                    OperasyonAdi = x.OperasyonAdi,
                    IstasyonId = x.IstasyonId,
                    IstasyonNo = x.IstasyonNo,
                    IstasyonAdi = x.IstasyonAdi,
                    TarifId = x.TarifId,
                    Rota = x.Rota,
                    Operasyon = x.Operasyon,
                    Istasyon = x.Istasyon,
                    Tarif = x.Tarif,
                    Makineler = x.Makineler,
                    RotaAciklama = x.Rota?.Aciklama ?? string.Empty,
                    SurecTur = x.Rota?.SurecTuru ?? RotaSurecTuru.Surecsiz
                })
                .ToList();
        }
}
}
