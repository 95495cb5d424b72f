/*
 * Wraps an ERP order line, which must be set at creation, with used and remaining quantities.
 */
using SOLRETOR.Logo.Views;

namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO
{
    public class SiparisFisSatiriDto
    {
        public required SiparisFisSatiri SiparisFisSatiri { get; set; }

        public double KullanilanMiktar { get; set; }
        public double KalanMiktar { get; set; }
    }
}
