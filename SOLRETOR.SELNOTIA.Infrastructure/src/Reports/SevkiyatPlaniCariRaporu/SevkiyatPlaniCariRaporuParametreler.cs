/*
 * Input for the SevkiyatPlaniCariRaporu report, naming a single SevkiyatFisId.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.SevkiyatPlaniCariRaporu;

public class SevkiyatPlaniCariRaporuParametreler
{
    public int SevkiyatFisId { get; set; }
}
