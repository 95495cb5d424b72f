/*
 * Adds SayfaNo and SatirLimiti for IPaginationInfo to TalepFisSatiriFiltre, inheriting its
 * ApplyFilters unchanged.
 */
using SOLRETOR.Logo.Core.Sql.QueryBuilder;

namespace SOLRETOR.Logo.Filters
{
    public class TalepFisSatiriSayfaFiltre : TalepFisSatiriFiltre, IPaginationInfo
    {
        public int SayfaNo { get; set; }
        public int SatirLimiti { get; set; }
    }
}
