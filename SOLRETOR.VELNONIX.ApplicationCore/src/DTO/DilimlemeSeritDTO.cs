/*
 * Describes one strip: the product it belongs to and its width En, with the product strings made
 * empty rather than null.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
    {
    public class DilimlemeSeritDTO
        {
        public int MamulERPId { get; set; }
        public string MamulKodu { get; set; }
        public string MamulAciklamasi { get; set; }
        public string VaryantKodu { get; set; }
        public double En { get; set; }

        public DilimlemeSeritDTO()
            {
            MamulKodu = string.Empty;
            MamulAciklamasi = string.Empty;
            VaryantKodu = string.Empty;
            }
        }
    }
