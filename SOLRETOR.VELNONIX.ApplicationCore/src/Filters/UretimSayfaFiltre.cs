/*
 * Adds a page number and a per-page row limit to UretimFiltre's criteria.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class UretimSayfaFiltre : UretimFiltre
    {
        public int SayfaNo { get; set; }
        public int SatirLimiti { get; set; }
    }
}
