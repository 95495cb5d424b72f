/*
 * Filters SeriLotPlanlanan rows by production, record type, product, consumption, material,
 * serial/lot and source movement ids, and by the ERPFisiIslendi value of the related Uretim. Each
 * set criterion adds one Where, so all of them combine with AND. The query comes back unordered
 * and unexecuted.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class SeriLotPlanlananFiltre
    {
        public int? UretimId { get; set; }
        public List<int> UretimIdleri { get; set; }

        public UretimSeriLotKayitTuru? KayitTuru { get; set; }
        public List<UretimSeriLotKayitTuru> KayitTurleri { get; set; }

        public int? UretimMamulId { get; set; }
        public int? UretimSarfId { get; set; }
        public int? MalzemeId { get; set; }
        public List<int> SeriLotIdleri { get; set; }
        public List<int> KaynakSeriLotHareketiIdleri { get; set; }
        public bool? UretiminERPFisiIslendi { get; set; }

        /// <summary>
        /// Üretimi dahil et
        /// </summary>
        public bool? UretimiDahilEt { get; set; }

        /// <summary>
        /// Üretim Mamulü dahil et
        /// </summary>
        public bool? UretimMamuluDahilEt { get; set; }

        /// <summary>
        /// Üretim sarfI dahil et
        /// </summary>
        public bool? UretimSarfiDahilEt { get; set; }

        public SeriLotPlanlananFiltre()
        {
            // All four lists start empty so Uygula can check them with Any(); an empty list adds
            // no condition.
            UretimIdleri = new List<int>();
            KayitTurleri = new List<UretimSeriLotKayitTuru>();
            SeriLotIdleri = new List<int>();
            KaynakSeriLotHareketiIdleri = new List<int>();
        }

        public IQueryable<SeriLotPlanlanan> Uygula(IQueryable<SeriLotPlanlanan> query)
        {
            //-------------   Üretim    ------------------------------------
            if (UretimId > 0)
            {
                // UretimId > 0 is false for null, zero and negative values, so those skip this
                // step. When both UretimId and UretimIdleri are set a row must meet both: UretimId
                // 5 with UretimIdleri [6, 7] returns nothing.
                query = query.Where(x => x.UretimId == UretimId.Value);
            }
            if (this.UretimIdleri.Any())
            {
                query = query.Where(x => this.UretimIdleri.Contains(x.UretimId));
            }
            //-------------   Kayıt türü    ------------------------------------
            if (KayitTuru != null)
            {
                // The single KayitTuru and the KayitTurleri list are separate conditions. If both
                // are set, the single value must also be in the list for any row to pass.
                query = query.Where(x => x.KayitTuru == KayitTuru.Value);
            }
            if (this.KayitTurleri.Any())
            {
                query = query.Where(x => this.KayitTurleri.Contains(x.KayitTuru));
            }
            //-------------   Üretim Mamulü    ------------------------------------
            if (UretimMamulId > 0)
            {
                // The same > 0 rule applies to UretimMamulId, UretimSarfId and MalzemeId: null,
                // zero and negative values add no condition.
                query = query.Where(x => x.UretimMamulId == UretimMamulId.Value);
            }
            //-------------   Üretim Sarfı    ------------------------------------
            if (UretimSarfId > 0)
            {
                query = query.Where(x => x.UretimSarfId == UretimSarfId.Value);
            }
            //-------------   Malzeme    ------------------------------------
            if (MalzemeId > 0)
            {
                query = query.Where(x => x.MalzemeId == MalzemeId.Value);
            }
            //-------------   Seri Lot Id    ------------------------------------
            if (this.SeriLotIdleri.Any())
            {
                // SeriLotIdleri and KaynakSeriLotHareketiIdleri have no single-id counterparts;
                // only their list forms filter.
                query = query.Where(x => this.SeriLotIdleri.Contains(x.SeriLotId));
            }
            //-------------   Kaynak Seri Lot hareketi    ------------------------------------
            if (this.KaynakSeriLotHareketiIdleri.Any())
            {
                query = query.Where(x => this.KaynakSeriLotHareketiIdleri.Contains(x.KaynakSeriLotHareketiId));
            }
            //-------------   Üretimin Erp'ye işlendi mi    ------------------------------------
            if (UretiminERPFisiIslendi == true)
            {
                // This reads through the Uretim navigation, so the check is on the linked
                // production row, and true requires the value 1 there.
                query = query.Where(x => x.Uretim.ERPFisiIslendi == 1);
            }
            if (UretiminERPFisiIslendi == false)
            {
                // false keeps every value other than 1, so 0 and any other number both pass this
                // branch.
                query = query.Where(x => x.Uretim.ERPFisiIslendi != 1);
            }

            return query;
        }
    }
}
