using SOLRETOR.Logo.Core.Sql.QueryBuilder;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Hizmet detayı sayfalamalı listesi filtre nesnesi
    /// </summary>
    public class HizmetSayfaFiltre : HizmetFiltre, IPaginationInfo
    {
        /// <inheritdoc />
        public int SayfaNo { get; set; }

        /// <inheritdoc />
        public int SatirLimiti { get; set; }
    }
}
