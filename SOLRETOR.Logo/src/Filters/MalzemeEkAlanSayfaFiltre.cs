using SOLRETOR.Logo.Core.Sql.QueryBuilder;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Malzeme sorgusu sayfalama bilgileri için filtre nesnesi
    /// </summary>
    public class MalzemeEkAlanSayfaFiltre : MalzemeEkAlanFiltre, IPaginationInfo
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
