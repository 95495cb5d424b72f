using System.Data;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// Same shape as the item extra-field repository, but over the customer extra-field table.
    /// </summary>
    public class LG_XT1015_FFFRepository : FirmRepositoryBase
    {
        public LG_XT1015_FFFRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext, firmContext)
        {
        }
     
        /// <summary>
        /// Filtre nesnesine göre veritabanından cari ek alan bilgilerini bulup döndürür.
        /// </summary>
        /// <param name="filtre">Filtrenin uygulanacağı nesne.</param>
        public DataTable Bul(CariEkAlanFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));
            return Select().From<LG_XT1015_FFF>().Where(filtre).ToDataTable();
        }       
        /// <summary>
        /// Filtre nesnesine göre veritabanından cari ek alan bilgilerini bulup döndürür.
        /// </summary>
        /// <param name="filtre">Filtrenin uygulanacağı nesne.</param>
        public PagedDataTable Bul(CariEkAlanSayfaFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));
            // LOGREF gives the stable ordering that paging needs.
            return Select().From<LG_XT1015_FFF>().Where(filtre).OrderBy("LOGREF").ToPagedDataTable(filtre);
        }
    }
}
