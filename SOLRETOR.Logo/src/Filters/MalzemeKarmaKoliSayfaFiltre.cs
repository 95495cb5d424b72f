using SOLRETOR.Logo.Core.Sql.QueryBuilder;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Malzeme Karma Koli sorgusu sayfalama bilgileri için filtre nesnesi
    /// </summary>
    public class MalzemeKarmaKoliSayfaFiltre : MalzemeKarmaKoliFiltre, IPaginationInfo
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
