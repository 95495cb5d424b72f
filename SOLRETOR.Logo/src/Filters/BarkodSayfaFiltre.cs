using SOLRETOR.Logo.Core.Sql.QueryBuilder;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Birim barkodu arama sayfalamalı filtreler
    /// </summary>
    public class BarkodSayfaFiltre : BarkodFiltre, IPaginationInfo
    {
        /// <inheritdoc />
        public int SayfaNo { get; set; }

        /// <inheritdoc />
        public int SatirLimiti { get; set; }
    }
}
