/*
 * Holds a single integer, CariId, as the filter input for this report.
 */
namespace SOLRETOR.Logo.Reports.CariOrtalamaVadeRaporu
{
    public class CariOrtalamaVadeRaporuFilter
    {
        public int CariId { get; set; }
    }
}
