using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Cari listeleme sayfalamalı filtreler
    /// </summary>
    public class CariSayfaFiltre : CariFiltre, IPaginationInfo
    {
        /// <inheritdoc />
        public int SayfaNo { get; set; }

        /// <inheritdoc />
        public int SatirLimiti { get; set; }
    }
}
