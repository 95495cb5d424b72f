/*
 * Pairs one barcode string with its UNITBARCODE_TYP value from SOLRETOR.Logo.Models.
 */
using SOLRETOR.Logo.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.SevkiyatPlaniMalzemeRaporu;

public class SevkiyatPlaniMalzemeRaporuSatirBarkodRM
{
    public required string Barkod { get; set; }
    public UNITBARCODE_TYP BarkodTipi { get; set; }
}
