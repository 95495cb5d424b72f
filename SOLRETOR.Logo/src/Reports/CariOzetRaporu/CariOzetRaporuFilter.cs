/*
 * Holds the CariId that CariOzetRaporuProvider requires to be positive before it runs any query.
 */
namespace SOLRETOR.Logo.Reports.CariOzetRaporu
{
    public class CariOzetRaporuFilter
    {
        public int CariId { get; set; }
    }
}
