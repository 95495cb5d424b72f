/*
 * Narrows a URETIMFIS query by scalar fields and by lists of ids and types. Each criterion that is
 * set appends a Where clause, so the result must meet all of them at once.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class UretimFisFiltre
    {
        public int? Id { get; set; }
        public int? UretimId { get; set; }
        public int? KullaniciId { get; set; }
        public DateTime? Tarih { get; set; }
        public int? ERPFisId { get; set; }
        public string ERPFisNo { get; set; }
        public string Aciklama { get; set; }
        public string Guid { get; set; }
        public UretimFisTur? Tur { get; set; }

        public List<int> Idler { get; set; }
        public List<int> UretimIdler { get; set; }
        public List<UretimFisTur> Turler { get; set; }

        public bool? SatirlariDahilEt { get; set; }

        public UretimFisFiltre()
        {
            this.Idler = new List<int>();
            this.UretimIdler = new List<int>();
            this.Turler = new List<UretimFisTur>();
        }

        public IQueryable<URETIMFIS> Uygula(IQueryable<URETIMFIS> query)
        {
            // A lifted comparison with a null nullable int is false, so a null or non-positive Id
            // adds no condition, and .Value is read only after a value is known to exist.
            if (this.Id > 0)
                query = query.Where(x => x.ID == this.Id.Value);

            if (this.UretimId > 0)
                query = query.Where(x => x.UREF == this.UretimId.Value);

            if (this.KullaniciId > 0)
                query = query.Where(x => x.KULREF == this.KullaniciId.Value);

            // Tarih is matched by exact equality, so the time part of the stored value must match
            // as well.
            if (this.Tarih.HasValue)
                query = query.Where(x => x.TARIH == this.Tarih.Value);

            if (this.ERPFisId > 0)
                query = query.Where(x => x.LFREF == this.ERPFisId.Value);

            // Strings that are null, empty or whitespace only count as unset, and set strings must
            // match exactly.
            if (!string.IsNullOrWhiteSpace(this.ERPFisNo))
                query = query.Where(x => x.LFNO == this.ERPFisNo);

            if (!string.IsNullOrWhiteSpace(this.Aciklama))
                query = query.Where(x => x.ACK == this.Aciklama);

            if (!string.IsNullOrWhiteSpace(this.Guid))
                query = query.Where(x => x.GUID == this.Guid);

            if (this.Tur.HasValue)
                query = query.Where(x => x.TUR == this.Tur.Value);

            // When both Id and Idler are given, a row must satisfy both, for example Id 5 with
            // Idler [5, 7] returns only row 5.
            if (this.Idler.Any())
                query = query.Where(x => this.Idler.Contains(x.ID));

            if (this.UretimIdler.Any())
                query = query.Where(x => this.UretimIdler.Contains(x.UREF));

            if (this.Turler.Any())
                query = query.Where(x => this.Turler.Contains(x.TUR));

            return query;
        }
    }
}
