/*
 * Pairs a short SatirNo with a double Miktar, both zero by default.
 */
namespace SOLRETOR.Logo.DTO
{
    public class SiparisSatirMiktariDegistirDto
    {
        public short SatirNo { get; set; }
        public double Miktar { get; set; }
    }
}
