/*
 * A plain data holder that pairs SiparisSatiriErpId with a double KullanilanMiktar, with no
 * behaviour of its own.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO
{
    public class SiparisSatiriKullanilanMiktarDto
    {
        public int SiparisSatiriErpId { get; set; }
        public double KullanilanMiktar { get; set; }
    }
}
