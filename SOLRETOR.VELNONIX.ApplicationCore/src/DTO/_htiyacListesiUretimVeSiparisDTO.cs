/*
 * Plain data holder that pairs order and order-line references with a material code and its summed
 * sarfMiktarToplami quantity.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class İhtiyacListesiUretimVeSiparisDTO
    {
        public int siparisReferansi { get; set; }

        public int siparisSatirReferansi { get; set; }

        public int sarfUretimReferansi { get; set; }

        public string MalzemeKodu { get; set; }

        public double sarfMiktarToplami { get; set; }
    }
}
