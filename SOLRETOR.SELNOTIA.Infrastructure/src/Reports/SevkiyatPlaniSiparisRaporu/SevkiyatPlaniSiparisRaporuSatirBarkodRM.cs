/*
 * Pairs one required barcode string with its UNITBARCODE_TYP value; it holds data only.
 */
using SOLRETOR.Logo.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.SevkiyatPlaniSiparisRaporu
{
    public class SevkiyatPlaniSiparisRaporuSatirBarkodRM
    {
        public required string Barkod { get; set; }

        public UNITBARCODE_TYP BarkodTipi { get; set; }
    }
}
