/*
 * Single-value input carrier with no logic; SevkiyatFisId defaults to 0 unless set.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.SevkiyatPlaniMalzemeRaporu
{
    public class SevkiyatPlaniMalzemeRaporuParametreler
    {
        public int SevkiyatFisId { get; set; }
    }
}
