/*
 * Narrows a UretimFisSatir query field by field. Each criterion that is set appends an AND
 * condition. The numeric fields are non-nullable, so their default 0 stands for "unset", while Tur
 * and DovizTuru are nullable enums.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class UretimFisSatirFiltre
    {
        /// <summary>
        /// Only values above 0 filter, so leaving these ids at 0, or setting them negative, applies
        /// no restriction.
        /// </summary>
        public int Id { get; set; }
        public int UretimFisId { get; set; }
        public UretimFisTur? Tur { get; set; }
        public int UretimId { get; set; }

        /// <summary>
        /// UretimIdler is created empty in the constructor and filters only when it has items.
        /// </summary>
        public List<int> UretimIdler { get; set; }
        public int UretimHareketId { get; set; }
        public int MalzemeErpId { get; set; }
        public string Kod { get; set; }
        public string Aciklama { get; set; }
        public string Aciklama2 { get; set; }
        public string Aciklama3 { get; set; }
        public DovizTuru? DovizTuru { get; set; }
        public int ErpFisId { get; set; }
        public int ErpFisSatirId { get; set; }
        public string ErpFisNo { get; set; }

        public UretimFisSatirFiltre()
        {
            this.UretimIdler = new List<int>();
        }

        public IQueryable<UretimFisSatir> Uygula(IQueryable<UretimFisSatir> query)
        {
            if (this.Id > 0)
                query = query.Where(x => x.Id == this.Id);

            if (this.UretimFisId > 0)
                query = query.Where(x => x.UretimFisId == this.UretimFisId);

            // For a null nullable enum, ToString() returns an empty string, which skips this
            // clause; any value that is set yields its name or number, so in practice this acts as
            // a HasValue test.
            if (!string.IsNullOrWhiteSpace(this.Tur.ToString()))
                query = query.Where(x => x.UretimFisTur == this.Tur);

            if (this.UretimId > 0)
                query = query.Where(x => x.UretimId == this.UretimId);

            // Used together with UretimId, a row must match both: UretimId 3 with UretimIdler [3,
            // 4] yields only UretimId 3.
            if (this.UretimIdler.Any())
                query = query.Where(x => this.UretimIdler.Contains(x.UretimId));

            if (this.UretimHareketId > 0)
                query = query.Where(x => x.UretimHareketId == this.UretimHareketId);

            if (this.MalzemeErpId > 0)
                query = query.Where(x => x.MalzemeErpId == this.MalzemeErpId);

            if (!string.IsNullOrWhiteSpace(this.Kod))
                query = query.Where(x => x.Kod == this.Kod);

            if (!string.IsNullOrWhiteSpace(this.Aciklama))
                query = query.Where(x => x.Aciklama == this.Aciklama);

            if (!string.IsNullOrWhiteSpace(this.Aciklama2))
                query = query.Where(x => x.Aciklama2 == this.Aciklama2);

            if (!string.IsNullOrWhiteSpace(this.Aciklama3))
                query = query.Where(x => x.Aciklama3 == this.Aciklama3);

            // Same null test as for Tur: an unset DovizTuru gives an empty string and adds no
            // condition.
            if (!string.IsNullOrWhiteSpace(this.DovizTuru.ToString()))
                query = query.Where(x => x.DovizTuru == this.DovizTuru);

            if (this.ErpFisId > 0)
                query = query.Where(x => x.ErpFisId == this.ErpFisId);

            if (this.ErpFisSatirId > 0)
                query = query.Where(x => x.ErpFisSatirId == this.ErpFisSatirId);

            // Whitespace-only text is treated like null, and any other value must match exactly.
            if (!string.IsNullOrWhiteSpace(this.ErpFisNo))
                query = query.Where(x => x.ErpFisNo == this.ErpFisNo);

            return query;
        }
    }
}
