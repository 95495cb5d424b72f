using SOLRETOR.Logo.Core.Sql.QueryBuilder;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Cari ek alanları sayfalamalı filtreleri
    /// </summary>
    public class CariEkAlanSayfaFiltre : CariEkAlanFiltre, IPaginationInfo
    {
        /// <inheritdoc />
        public int SayfaNo { get; set; }

        /// <inheritdoc />
        public int SatirLimiti { get; set; }
    }
}
