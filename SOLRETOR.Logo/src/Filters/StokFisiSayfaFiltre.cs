/*
 * Adds SayfaNo and SatirLimiti for IPaginationInfo to StokFisiFiltre, whose conditions it inherits
 * unchanged.
 */
using SOLRETOR.Logo.Core.Sql.QueryBuilder;

namespace SOLRETOR.Logo.Filters
{
    public class StokFisiSayfaFiltre : StokFisiFiltre, IPaginationInfo
    {
        public int SayfaNo { get; set; }
        public int SatirLimiti { get; set; }
    }
}
