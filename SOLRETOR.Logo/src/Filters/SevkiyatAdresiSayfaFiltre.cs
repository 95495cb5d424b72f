/*
 * Adds SayfaNo and SatirLimiti to SevkiyatAdresiFiltre for IPaginationInfo consumers.
 */
using SOLRETOR.Logo.Core.Sql.QueryBuilder;

namespace SOLRETOR.Logo.Filters
{
    public class SevkiyatAdresiSayfaFiltre : SevkiyatAdresiFiltre, IPaginationInfo
    {
        public int SayfaNo { get; set; }
        public int SatirLimiti { get; set; }
    }
}
