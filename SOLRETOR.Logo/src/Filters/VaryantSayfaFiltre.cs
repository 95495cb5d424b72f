/*
 * Adds SayfaNo and SatirLimiti for IPaginationInfo to VaryantFiltre, whose conditions it inherits
 * unchanged.
 */
using SOLRETOR.Logo.Core.Sql.QueryBuilder;

namespace SOLRETOR.Logo.Filters
{
    public class VaryantSayfaFiltre : VaryantFiltre, IPaginationInfo
    {
        public int SayfaNo { get; set; }
        public int SatirLimiti { get; set; }
    }
}
