using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    /// <summary>
    /// Repository for projects, with filtering, lookup lists and project-code uniqueness.
    /// </summary>
    public class SOLRETORProjeDb : Repository<SOLRETORProje>
    {
        public SOLRETORProjeDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {
        }

        /// <summary>
        /// Proje kayıtlarını filtreye göre bulur.
        /// </summary>
        /// <param name="filtre">Proje filtre nesnesi.</param>
        /// <returns>Filtrelenen proje listesi.</returns>
        public List<SOLRETORProje> Bul(SOLRETORProjeFiltre filtre)
        {
            return filtre.Uygula(DbContext.SOLRETORProjeler).ToList();
        }

        /// <summary>
        /// Id'ye göre tekil proje getirir.
        /// </summary>
        /// <param name="id">Proje Id.</param>
        /// <returns>Proje nesnesi.</returns>
        public SOLRETORProje IdIleBul(int id)
        {
            return DbContext.SOLRETORProjeler.FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// Projelerdeki tekrarsız ülke listesini getirir.
        /// </summary>
        /// <returns>Ülke listesi.</returns>
        public List<string> UlkeleriBul()
        {
            // Distinct runs in the database; a null country appears once in the list if any
            // project has none.
            return DbContext.SOLRETORProjeler.Select(x => x.Ulke).Distinct().ToList();
        }

        /// <summary>
        /// Tekrarsız özel kod listesi (OzelKod + OzelKod2 + OzelKod3 birleşik, deduplicate).
        /// </summary>
        /// <returns>Özel Kod listesi.</returns>
        public List<string> OzelKodlariBul()
        {
            // The three code columns are concatenated before Distinct, so a code used in more than
            // one column is listed once, and null can appear as an entry.
            return DbContext.SOLRETORProjeler.Select(x => x.OzelKod)
                .Concat(DbContext.SOLRETORProjeler.Select(x => x.OzelKod2))
                .Concat(DbContext.SOLRETORProjeler.Select(x => x.OzelKod3))
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// Proje kodunun veritabanında daha önce var olup olmadığı kontrol eder.
        /// </summary>
        /// <param name="id">Düzenlenen projenin Id'si (yeni kayıt ise 0 gönderilebilir).</param>
        /// <param name="projeKodu">Kontrol edilecek proje kodu.</param>
        /// <returns>Aynı proje kodu başka bir kayıtta varsa True.</returns>
        public bool ProjeKoduVarMi(int id, string projeKodu)
        {
            // Excluding the edited id lets a project keep its own code; pass 0 for a new project
            // to check against all.
            return DbContext.SOLRETORProjeler.Any(x => x.Id != id && x.ProjeKodu == projeKodu);
        }
    }
}
