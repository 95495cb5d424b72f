/*
 * Holds the slip id, and GenerateReportData rejects the default zero.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.SevkiyatPlaniSiparisRaporu;

public class SevkiyatPlaniSiparisRaporuParametreler
{
    public int SevkiyatFisId { get; set; } = 0;
}
