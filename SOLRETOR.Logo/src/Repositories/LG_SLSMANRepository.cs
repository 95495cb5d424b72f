using System.Collections.Generic;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// SLSMAN tablosunda gerçekleştirilebilecek veritabanı işlemleri ile ilgili metotları barındırır.
    /// </summary>
    public class LG_SLSMANRepository : LogoRepositoryBase
    {
        /// <summary>
        /// Salespeople are not tied to a firm context, so this derives from the Logo-level base and
        /// takes no firm context.
        /// </summary>
        public LG_SLSMANRepository(IDbHelper dbHelper, LogoContext logoContext) : base(dbHelper, logoContext)
        {
        }

        /// <summary>
        /// Filtre nesnesine göre veritabanından satış elemanlarını bulup döndürür.
        /// </summary>
        /// <param name="filtre">Filtrenin uygulanacağı nesne.</param>
        public List<LG_SLSMAN> Bul(SatisElemaniFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));
            // Filtering is left entirely to the filter object; an empty filter returns every
            // salesperson.
            return this.Select()
                .From<LG_SLSMAN>()
                .Where(filtre)
                .ToList<LG_SLSMAN>();
        }

        /// <summary>
        /// Verilen referansa ait satış elemanını veritabanından bulup döndürür.
        /// </summary>
        /// <param name="logicalref">Satış elemanı referansı.</param>
        public LG_SLSMAN IdIleBul(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));
            // Returns null when no row has this reference.
            return Select().From<LG_SLSMAN>().Where($"LOGICALREF = {logicalref}").FirstOrDefault<LG_SLSMAN>();
        }
    }
}
