/*
 * Narrows an OlcumTestCihazi query by Id, Id list, device type, status and an option to drop
 * devices whose status is KullanimDisi. Set criteria are combined with AND. The result is sorted
 * by Kod rather than by Id.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class OlcumTestCihaziFiltre
    {
        public int? Id { get; set; }
        public List<int> Idler { get; set; } = new List<int>();
        public OlcumTestCihazTuru? CihazTuru { get; set; }
        public OlcumTestCihazDurumu? Durum { get; set; }
        public bool? KullanimDisiHaric { get; set; }
        public IQueryable<OlcumTestCihazi> Uygula(IQueryable<OlcumTestCihazi> query)
        {
            if (Id.HasValue)
            {
                query = query.Where(x => x.Id == Id);
            }
            if (Idler.Any())
            {
                query = query.Where(x => Idler.Contains(x.Id));
            }
            if (CihazTuru.HasValue)
            {
                query = query.Where(x => x.CihazTuru == CihazTuru.Value);
            }
            if (Durum.HasValue)
            {
                query = query.Where(x => x.Durum == Durum.Value);
            }
            // Only an explicit true excludes KullanimDisi devices; false and null both keep them.
            // If Durum is set to KullanimDisi together with this flag, no rows are returned.
            if (KullanimDisiHaric == true)
            {
                query = query.Where(x => x.Durum != OlcumTestCihazDurumu.KullanimDisi);
            }
            return query.OrderBy(x => x.Kod);
        }
    }
}
