/*
 * Carries only a short SatirNo, which is zero when unset.
 */
namespace SOLRETOR.Logo.DTO
{
    public class SiparisSatirSilDto
    {
        public short SatirNo { get; set; }
    }
}
