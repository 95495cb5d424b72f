/*
 * Seven independent double quantities; nothing here derives one from another, so whoever fills the
 * object keeps them consistent.
 */
namespace SOLRETOR.VELNONIX.API.Core.Models
{
    public class OperasyonMiktarBilgileri
    {
        public double MamulMiktari { get; set; }
        public double TamamlananMiktar { get; set; }
        public double TamamlanmasiGerekenMiktar { get; set; }
        public double SevkEdilenMiktar { get; set; }
        public double RetEdilenMiktar { get; set; }
        public double RevizeEdilenMiktar { get; set; }
        public double RevizeEdilmesiGerekenMiktar { get; set; }
    }
}
