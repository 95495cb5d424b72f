/*
 * Holds order, order-line and production references with a MalzemeKodu and a summed
 * SarfMiktarToplami; only the code string is initialised.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
    {
    public class IhtiyacListesiUretimVeSiparisDTO
        {
        public int SiparisReferansi { get; set; }
        public int SiparisSatirReferansi { get; set; }
        public int SarfUretimReferansi { get; set; }
        public string MalzemeKodu { get; set; }

        public double SarfMiktarToplami { get; set; }

        public IhtiyacListesiUretimVeSiparisDTO()
            {
            MalzemeKodu = string.Empty;
            }
        }
    }
