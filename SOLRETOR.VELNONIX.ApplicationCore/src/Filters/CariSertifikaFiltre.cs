/*
 * Narrows an IQueryable of CariSertifika rows by Id, by an Id list, by CariId, by SertifikaTuru
 * and by Durum, each applied only when set. The result is then sorted by CariKodu, then Durum,
 * then SertifikaTuru.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class CariSertifikaFiltre
    {
        public Int32? Id { get; set; }

        public List<Int32> Idler { get; set; }

        public Int32? CariId { get; set; }

        public CariSertifikaTuru? SertifikaTuru { get; set; }

        public KullanimDurumu? Durum { get; set; }

        public CariSertifikaFiltre()
        {
            Idler = new List<Int32>();
        }

        public IQueryable<CariSertifika> Uygula(IQueryable<CariSertifika> query)
        {
            if (Id.HasValue)
            {
                query = query.Where(x => x.Id == Id);
            }
            // An empty Idler adds no condition; when Id is also set, both conditions must hold.
            if (Idler.Any())
            {
                query = query.Where(x => Idler.Contains(x.Id));
            }
            if (CariId.HasValue)
            {
                query = query.Where(x => x.CariId == CariId.Value);
            }
            if (SertifikaTuru.HasValue)
            {
                query = query.Where(x => x.SertifikaTuru == SertifikaTuru.Value);
            }
            if (Durum.HasValue)
            {
                query = query.Where(x => x.Durum ==Durum.Value);
            }

            // The sort is applied even when no criteria are set, so callers always get rows
            // grouped by CariKodu.
            return query.OrderBy(x => x.CariKodu).ThenBy(x => x.Durum).ThenBy(x => x.SertifikaTuru);
        }
    }
}
