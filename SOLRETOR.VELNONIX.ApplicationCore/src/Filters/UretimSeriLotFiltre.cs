/*
 * Narrows a queryable of UretimSeriLot rows by the set criteria, adding each as its own Where so
 * they combine with AND and the query stays deferred. Single-id criteria act only when greater
 * than zero, and list criteria only when non-empty. The nullable flags filter for true and for
 * false but not for null, except SevkFisiKayitlariniHaricTut, which acts only on true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class UretimSeriLotFiltre
    {
        public int? UretimId { get; set; }

        public int? UretimFisId { get; set; }

        public List<int> UretimFisIdleri { get; set; }

        public UretimSeriLotKayitTuru? KayitTuru { get; set; }

        public int? UretimMamulId { get; set; }

        public int? UretimSarfId { get; set; }

        public int? MalzemeId { get; set; }

        public List<int> SeriLotIdleri { get; set; }

        public List<int> KaynakSeriLotHareketiIdleri { get; set; }

        public List<UretimSeriLotKayitTuru> KayitTurleri { get; set; }

        public bool? ERPFisiIslendi { get; set; }

        public bool? SevkFisiKayitlariniHaricTut { get; set; }

        public bool? PlanlanandanGelen { get; set; }

        public List<int> PlanlananIdleri { get; set; }

        public bool? UretimiDahilEt { get; set; }

        public bool? UretimMamuluDahilEt { get; set; }

        public bool? UretimSarfiDahilEt { get; set; }

        public bool? UretimFisiniDahilEt { get; set; }

        /// <summary>
        /// The lists start empty, so each list criterion is skipped until items are added.
        /// </summary>
        public UretimSeriLotFiltre()
        {
            UretimFisIdleri = new List<int>();
            SeriLotIdleri = new List<int>();
            KaynakSeriLotHareketiIdleri = new List<int>();
            KayitTurleri = new List<UretimSeriLotKayitTuru>();
            PlanlananIdleri = new List<int>();
        }

        public IQueryable<UretimSeriLot> Uygula(IQueryable<UretimSeriLot> query)
        {
            if (UretimId > 0)
                query = query.Where(x => x.UretimId == UretimId.Value);
            if (UretimFisId > 0)
                query = query.Where(x => x.UretimFisId == UretimFisId.Value);
            if (UretimFisIdleri.Any())
                query = query.Where(x => UretimFisIdleri.Contains(x.UretimFisId.Value));
            if (KayitTuru.HasValue)
                query = query.Where(x => x.KayitTuru == KayitTuru.Value);
            if (UretimMamulId > 0)
                query = query.Where(x => x.UretimMamulId == UretimMamulId.Value);
            if (UretimSarfId > 0)
                query = query.Where(x => x.UretimSarfId == UretimSarfId.Value);
            if (MalzemeId > 0)
                query = query.Where(x => x.MalzemeId == MalzemeId.Value);
            if (SeriLotIdleri.Any())
                query = query.Where(x => SeriLotIdleri.Contains(x.SeriLotId));
            if (KaynakSeriLotHareketiIdleri.Any())
                query = query.Where(x => KaynakSeriLotHareketiIdleri.Contains(x.KaynakSeriLotHareketiId));
            // KayitTuru and KayitTurleri both apply when set, so a row must equal the single type
            // and also be in the list.
            if (KayitTurleri.Any())
                query = query.Where(x => KayitTurleri.Contains(x.KayitTuru));
            // ERP state is read from SeriLotHareketiId: a positive id counts as processed and zero
            // as not processed. A null flag runs neither branch, and a negative id matches neither
            // branch.
            if (ERPFisiIslendi == true)
                query = query.Where(x => x.SeriLotHareketiId > 0);
            if (ERPFisiIslendi == false)
                query = query.Where(x => x.SeriLotHareketiId == 0);
            // Only true excludes rows tied to a sevk fis, meaning rows where UretimFisId is set;
            // false behaves like null and leaves the query as is.
            if (SevkFisiKayitlariniHaricTut == true)
                query = query.Where(x => x.UretimFisId == null);
            if (PlanlanandanGelen == true)
                query = query.Where(x => x.PlanlananId != null);
            if (PlanlanandanGelen == false)
                query = query.Where(x => x.PlanlananId == null);
            // The null check comes first so that .Value is read only for rows that have a
            // PlanlananId; a non-empty list therefore also drops every row without one.
            if (PlanlananIdleri.Any())
                query = query.Where(x => x.PlanlananId != null && PlanlananIdleri.Contains(x.PlanlananId.Value));
            return query;
        }
    }
}
