using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Views;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// LG_FFF_SLSCLREL tablosu sorguları ve işlemleri
    /// </summary>
    public class LG_FFF_SLSCLRELRepository : FirmRepositoryBase
    {
        public LG_FFF_SLSCLRELRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext, firmContext)
        {

        }

        /// <summary>
        /// Filtrelenen satış elemanı cari ilişki listesini getirir
        /// </summary>
        /// <param name="filtre"></param>
        /// <returns></returns>
        public List<LG_FFF_SLSCLREL> Bul(SatisElemaniCariFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            // The unpaged query returns every relation row that matches the filter, in no fixed
            // order.
            return
                Select()
                    .From<LG_FFF_SLSCLREL>()
                    .Where(filtre)
                    .ToList<LG_FFF_SLSCLREL>();
        }

        /// <summary>
        /// Filtrelenen satış elemanı cari ilişki listesinin sayfa sayfa getirir
        /// </summary>
        /// <param name="filtre"></param>
        /// <returns></returns>
        public SayfaListe<LG_FFF_SLSCLREL> Bul(SatisElemaniCariSayfaFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            // Orders by LOGICALREF so that paged results stay consistent from one request to the
            // next.
            return
                Select()
                    .From<LG_FFF_SLSCLREL>()
                    .Where(filtre)
                    .OrderBy("LOGICALREF")
                    .ToPaginatedList<LG_FFF_SLSCLREL>(filtre);
        }        
    }
}
