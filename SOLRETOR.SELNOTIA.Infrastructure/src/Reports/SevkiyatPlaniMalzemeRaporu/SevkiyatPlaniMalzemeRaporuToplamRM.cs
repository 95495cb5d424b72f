/*
 * One total per Birim for the SevkiyatPlaniMalzemeRaporu report, holding three quantities as plain
 * doubles.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.SevkiyatPlaniMalzemeRaporu;

public class SevkiyatPlaniMalzemeRaporuToplamRM
{
    public required string Birim { get; set; }
    public double Miktar { get; set; }
    public double PlanlananMiktar { get; set; }
    public double SiparisMiktari { get; set; }
}
