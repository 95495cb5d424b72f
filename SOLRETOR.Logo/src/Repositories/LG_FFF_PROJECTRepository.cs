/*
 * Reads project rows under the alias PROJECT, either as a full list or as a page. One filter
 * object drives both the WHERE clause and the ordering. The two Bul overloads are chosen by filter
 * type, and the paged one also passes the filter to ToPaginatedList for its page settings.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// LG_FFF_PROJECT tablosu sorguları ve işlemleri
    /// </summary>
    public class LG_FFF_PROJECTRepository : FirmRepositoryBase
    {
        public LG_FFF_PROJECTRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext, firmContext)
        {

        }

        /// <summary>
        /// Filtrelenen projeleri getirir
        /// </summary>
        /// <param name="filtre"></param>
        /// <returns></returns>
        public List<LG_FFF_PROJECT> Bul(ProjeFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            // The sort order comes from the filter through OrderBy(filtre) rather than from a
            // fixed column name, so callers decide how results are ordered.
            return
                Select()
                    .From<LG_FFF_PROJECT>("PROJECT")
                    .Where(filtre)
                    .OrderBy(filtre)
                    .ToList<LG_FFF_PROJECT>();
        }

        /// <summary>
        /// Filtrelenen projeleri sayfa sayfa getirir
        /// </summary>
        /// <param name="filtre"></param>
        /// <returns></returns>
        public SayfaListe<LG_FFF_PROJECT> Bul(ProjeSayfaFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            return
                Select()
                    .From<LG_FFF_PROJECT>("PROJECT")
                    .Where(filtre)
                    .OrderBy(filtre)
                    .ToPaginatedList<LG_FFF_PROJECT>(filtre);
        }
    }
}
