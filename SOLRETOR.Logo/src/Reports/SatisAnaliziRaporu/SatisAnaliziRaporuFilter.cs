/*
 * A filter object holding a single integer CariId, which defaults to zero.
 */
namespace SOLRETOR.Logo.Reports.SatisAnaliziRaporu
{
    public class SatisAnaliziRaporuFilter
    {
        public int CariId { get; set; }
    }
}
