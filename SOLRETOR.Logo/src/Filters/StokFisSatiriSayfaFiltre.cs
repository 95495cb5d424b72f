/*
 * Adds SayfaNo and SatirLimiti for IPaginationInfo to StokFisSatiriFiltre, inheriting its
 * ApplyFilters unchanged.
 */
using SOLRETOR.Logo.Core.Sql.QueryBuilder;

namespace SOLRETOR.Logo.Filters
{
    public class StokFisSatiriSayfaFiltre : StokFisSatiriFiltre, IPaginationInfo
    {
        public int SayfaNo { get; set; }
        public int SatirLimiti { get; set; }
    }
}
