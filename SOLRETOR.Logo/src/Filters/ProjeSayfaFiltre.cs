/*
 * Adds SayfaNo and SatirLimiti to ProjeFiltre for IPaginationInfo consumers.
 */
using SOLRETOR.Logo.Core.Sql.QueryBuilder;

namespace SOLRETOR.Logo.Filters
{
    public class ProjeSayfaFiltre : ProjeFiltre, IPaginationInfo
    {
        public int SayfaNo { get; set; }
        public int SatirLimiti { get; set; }
    }
}
