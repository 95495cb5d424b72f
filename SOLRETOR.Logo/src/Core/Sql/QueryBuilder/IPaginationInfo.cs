/*
 * Holds the two settable paging inputs, SayfaNo and SatirLimiti.
 */
namespace SOLRETOR.Logo.Core.Sql.QueryBuilder
{
    public interface IPaginationInfo
    {
        int SayfaNo { get; set; }
        int SatirLimiti { get; set; }
    }
}
