using System.Data;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// Rows come back as a DataTable because the extra-field columns are not bound to fixed model
    /// properties.
    /// </summary>
    public class LG_XT1001_FFFRepository : FirmRepositoryBase
    {
        public LG_XT1001_FFFRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext, firmContext)
        {
        }
     
        /// <summary>
        /// Filtre nesnesine göre veritabanından malzeme ek alan bilgilerini bulup döndürür.
        /// </summary>
        /// <param name="filtre">Filtrenin uygulanacağı nesne.</param>
        public DataTable Bul(MalzemeEkAlanFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));
            return Select().From<LG_XT1001_FFF>().Where(filtre).ToDataTable();
        }       
        /// <summary>
        /// Filtre nesnesine göre veritabanından malzeme ek alan bilgilerini bulup döndürür.
        /// </summary>
        /// <param name="filtre">Filtrenin uygulanacağı nesne.</param>
        public PagedDataTable Bul(MalzemeEkAlanSayfaFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));
            // These tables are keyed by LOGREF, not LOGICALREF, so paging orders on that column.
            return Select().From<LG_XT1001_FFF>().Where(filtre).OrderBy("LOGREF").ToPagedDataTable(filtre);
        }
    }
}
