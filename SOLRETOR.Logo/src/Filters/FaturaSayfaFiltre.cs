using SOLRETOR.Logo.Core.Sql.QueryBuilder;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Fatura listeleme sayfalamalı filtreler
    /// </summary>
    public class FaturaSayfaFiltre : FaturaFiltre, IPaginationInfo
    {
        /// <inheritdoc />
        public int SayfaNo { get; set; }

        /// <inheritdoc />
        public int SatirLimiti { get; set; }
    }
}
