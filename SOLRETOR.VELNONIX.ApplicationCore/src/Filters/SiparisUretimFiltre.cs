/*
 * Filters SiparisUretim rows by SiparisId, SiparisSatiriId, MalzemeId, UretimId and the
 * UretimIdler list. Each criterion that is set is ANDed in, and the result is left unordered.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class SiparisUretimFiltre
    {
        public int? SiparisId { get; set; }
        public int? SiparisSatiriId { get; set; }
        public int? MalzemeId { get; set; }
        public int? UretimId { get; set; }
        public List<int> UretimIdler { get; set; }

        public SiparisUretimFiltre()
        {
            UretimIdler = new List<int>();
        }

        public IQueryable<SiparisUretim> Uygula(IQueryable<SiparisUretim> query)
        {
            // Each > 0 check is false for null, zero and negative values, so only positive ids add
            // a condition.
            if (SiparisId > 0)
            {
                query = query.Where(x => x.SiparisId == SiparisId.Value);
            }
            if (SiparisSatiriId > 0)
            {
                query = query.Where(x => x.SiparisSatiriId == SiparisSatiriId.Value);
            }
            if (MalzemeId > 0)
            {
                query = query.Where(x => x.MalzemeId == MalzemeId.Value);
            }
            if (UretimId > 0)
            {
                query = query.Where(x => x.UretimId == UretimId.Value);
            }
            // The list filter is ANDed with UretimId: UretimId 3 with UretimIdler [3, 4] keeps
            // only rows for 3.
            if (UretimIdler.Any())
            {
                query = query.Where(x => UretimIdler.Contains(x.UretimId));
            }
            return query;
        }
    }
}
