/*
 * Queries price list rows from LG_FFF_PRCLIST through the inherited firm-level query builder. The
 * two Bul overloads are chosen by filter type. The plain filter returns every match, in whatever
 * order the database yields. The page filter adds a LOGICALREF ordering and pages the result using
 * the same filter object.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// LG_FFF_PRCLIST tablosu sorguları ve işlemleri
    /// </summary>
    public class LG_FFF_PRCLISTRepository : FirmRepositoryBase
    {
        public LG_FFF_PRCLISTRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext, firmContext)
        {

        }

        /// <summary>
        /// Filtrelenen fiyat kartları listesini getirir
        /// </summary>
        /// <param name="filtre"></param>
        /// <returns></returns>
        public List<LG_FFF_PRCLIST> Bul(MalzemeFiyatKartiFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            return
                Select()
                    .From<LG_FFF_PRCLIST>()
                    .Where(filtre)
                    .ToList<LG_FFF_PRCLIST>();
        }

        /// <summary>
        /// Filtrelenen fiyat kartı listesini sayfa sayfa getirir
        /// </summary>
        /// <param name="filtre"></param>
        /// <returns></returns>
        public SayfaListe<LG_FFF_PRCLIST> Bul(MalzemeFiyatKartiSayfaFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            // Sorting by LOGICALREF gives the paged query a fixed order, so consecutive pages
            // neither repeat nor skip rows.
            return
                Select()
                    .From<LG_FFF_PRCLIST>()
                    .Where(filtre)
                    .OrderBy("LOGICALREF")
                    .ToPaginatedList<LG_FFF_PRCLIST>(filtre);
        }       
    }
}
