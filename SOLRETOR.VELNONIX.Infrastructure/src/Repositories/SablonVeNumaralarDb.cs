using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
	/// <summary>
	/// Repository for templates and number sequences, with their detail rows.
	/// </summary>
	public class SablonVeNumaralarDb : Repository<SablonVeNumaralar>
    {
        public SablonVeNumaralarDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {
        }

        /// <summary>
        /// Belirtilen tür için kayıtları getirir.
        /// </summary>
        /// <param name="tur">Tür.</param>
        /// <returns>Kayıt listesi.</returns>
        public List<SablonVeNumaralar> Listele(SablonVeNumaralarTuru tur)
        {
            return DbContext.SablonVeNumaralar.Where(x => x.Tur == tur).OrderBy(x => x.Aciklama).ToList();
        }

        /// <summary>
        /// Id'ye göre şablon ve numaralar kaydını getirir.
        /// </summary>
        /// <param name="id">Kayıt Id.</param>
        /// <returns>Kayıt nesnesi.</returns>
        public SablonVeNumaralar IdIleBul(int id)
        {
            // Details are loaded together so the caller receives the full template.
            return DbContext.SablonVeNumaralar.Include(x => x.Detaylar).FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// Şablon veya sayac kaydının veritabanında önceden aynı kategoride var olup olmadığı kontrol eder.
        /// </summary>
        /// <param name="id">Düzenlenen kaydın Id'si (yeni kayıt ise 0 gönderilebilir).</param>
        /// <param name="tur">Aranacak kaydın türü.</param>
        /// <param name="aciklama">Kontrol edilecek açıklama.</param>
        /// <returns>Daha önce var olan bir kayıtta bu açıklama varsa True.</returns>
        public bool AciklamaMevcutMu(int id, SablonVeNumaralarTuru tur, string aciklama)
        {
            // The description has to be unique only within the same type; other types may reuse
            // it.
            return DbContext.SablonVeNumaralar.Any(x => x.Id != id && x.Tur == tur && x.Aciklama == aciklama);
        }

        /// <summary>
        /// Belirtilen şablona ait tüm detayları veritabanından siler.
        /// </summary>
        /// <param name="sablonId">Şablon Id.</param>
        public void DetaylariSil(int sablonId)
        {
            // Rows are loaded and marked Deleted, and removal happens only when the caller saves.
            DbContext.SablonVeNumaralarDetaylari.Where(x => x.SablonId == sablonId)
                .ToList()
                .ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);
        }

        /// <summary>
        /// Tabloya yeni bir şablon detayı ekler.
        /// </summary>
        /// <param name="detay">Detay nesnesi.</param>
        public void DetayEkle(SablonVeNumaralarDetay detay)
        {
            // Marks the detail as new without saving; the caller must call save.
            DbContext.Entry(detay).State = EntityState.Added;
        }
    }
}
