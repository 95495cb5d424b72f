using SOLRETOR.Logo.Core.Sql.QueryBuilder;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Lokasyon sorgusu sayfalama bilgileri için filtre nesnesi
    /// </summary>
    public class LokasyonSayfaFiltre : LokasyonFiltre, IPaginationInfo
    {
        /// <summary>
        /// Geçerli Sayfa Numarası
        /// </summary>
        public int SayfaNo { get; set; }
        /// <summary>
        /// Geçerli Satır Sınırlaması
        /// </summary>
        public int SatirLimiti { get; set; }
    }
}
