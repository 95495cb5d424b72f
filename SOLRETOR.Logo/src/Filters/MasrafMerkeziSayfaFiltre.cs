using SOLRETOR.Logo.Core.Sql.QueryBuilder;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Masraf merkezi sorgusunu sayfalı yapmak için kullanılan sayfalandırma bilgilerini de içermektedir.
    /// </summary>
    public class MasrafMerkeziSayfaFiltre : MasrafMerkeziFiltre, IPaginationInfo
    {
        /// <summary>
        /// Paging values are carried only; this class does not check or apply them.
        /// </summary>
        public int SayfaNo { get; set; }
        public int SatirLimiti { get; set; }
    }
}
