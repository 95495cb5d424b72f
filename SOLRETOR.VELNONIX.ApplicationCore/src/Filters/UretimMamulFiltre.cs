/*
 * Narrows a UretimMamul query by its own ids, production ids, product code, and the state and ERP
 * flag of the related Uretim. The criteria that are set are combined with AND, and those that are
 * null, non-positive, blank or empty are skipped.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class UretimMamulFiltre
    {
        public int? Id { get; set; }
        public List<int> Idler { get; set; }
        public List<int> UretimIdler { get; set; }
        public int? UretimId { get; set; }
        public int? MamulERPId { get; set; }
        public string MamulKodu { get; set; }
        public List<UretimDurumu> UretimDurumlari { get; set; }
        public bool? ERPFisiIslendi { get; set; }

        public UretimMamulFiltre()
        {
            this.Idler = new List<int>();

            this.UretimIdler = new List<int>();

            this.UretimDurumlari = new List<UretimDurumu>();
        }

        public IQueryable<UretimMamul> Uygula(IQueryable<UretimMamul> query)
        {
            // A null or non-positive Id makes this lifted comparison false, so no clause is added.
            if (this.Id > 0)
                query = query.Where(x => x.Id == this.Id);

            if (this.Idler.Any())
                query = query.Where(x => this.Idler.Contains(x.Id));

            if (this.UretimIdler.Any())
                query = query.Where(x => this.UretimIdler.Contains(x.UretimId));

            if (this.UretimId > 0)
                query = query.Where(x => x.UretimId == this.UretimId);

            if (this.MamulERPId > 0)
                query = query.Where(x => x.MamulERPId == this.MamulERPId);

            if (!string.IsNullOrWhiteSpace(this.MamulKodu))
                query = query.Where(x => x.MamulKodu == this.MamulKodu);

            // This matches on the Durum of the linked Uretim rather than on a field of UretimMamul
            // itself.
            if (this.UretimDurumlari.Any())
                 query = query.Where(x => this.UretimDurumlari.Contains(x.Uretim.Durum));

            if (this.ERPFisiIslendi != null)
            {
                // The bool becomes a 16-bit 1 or 0, since the linked Uretim.ERPFisiIslendi is
                // compared with Int16. Working it out before the lambda means the query compares
                // against a ready-made value.
                var erpFisiIslendiDeger = (Int16)(ERPFisiIslendi.Value == true ? 1 : 0);
                query = query.Where(x => x.Uretim.ERPFisiIslendi == erpFisiIslendiDeger);
            }
                

            return query;
        }
    }
}
