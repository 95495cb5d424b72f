/*
 * Turns the set criteria into Where clauses on a Recete query, applied one after another so every
 * active criterion must match. Id and CariERPId count only when positive, list criteria only when
 * non-empty, and text criteria only when not blank. The three OzelKod fields accept
 * comma-separated values, which OzelKodlariAyir splits before use. The route, operation and
 * station criteria look into each Recete's RotaPlanlari collection. The result is returned
 * unsorted.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class ReceteFiltre
    {
        public int? Id { get; set; }
        public List<int> Idler { get; set; }
        public List<int> IsyeriNolari { get; set; }
        public List<int> AmbarNolari { get; set; }
        public string ReceteKodu { get; set; }
        public string ReceteAciklamasi { get; set; }
        public int? CariERPId { get; set; }
        public string CariKod { get; set; }
        public string CariUnvan { get; set; }
        public string OzelKod1 { get; set; }
        public string OzelKod2 { get; set; }
        public string OzelKod3 { get; set; }
        public int? RotaId { get; set; }
        public int? OperasyonId { get; set; }
        public int? IstasyonId { get; set; }
        public bool? Aktif { get; set; }
        public ReceteTuru? ReceteTuru { get; set; }
        public bool? ReceteOnayi { get; set; }
        /// <summary>
        /// The lists start empty so Uygula can call Any on them directly, and an empty list adds no
        /// filter.
        /// </summary>
        public ReceteFiltre()
        {
            Idler = new List<int>();
            IsyeriNolari = new List<int>();
            AmbarNolari = new List<int>();
        }
        public IQueryable<Recete> Uygula(IQueryable<Recete> query)
        {
            if (Id.HasValue)
            {
                // A zero or negative Id is treated like no Id, so Id = 0 adds no filter.
                if (Id.Value > 0)
                {
                    query = query.Where(x => x.Id == Id);
                }
            }
            if (Idler.Any())
            {
                query = query.Where(x => Idler.Contains(x.Id));
            }
            if (IsyeriNolari.Any())
            {
                query = query.Where(x => IsyeriNolari.Contains(x.IsyeriNo));
            }
            if (AmbarNolari.Any())
            {
                query = query.Where(x => AmbarNolari.Contains(x.UretimAmbarNo));
            }
            if (!string.IsNullOrWhiteSpace(ReceteKodu))
            {
                // Both sides are upper-cased, so the match ignores letter case: ReceteKodu "ab1"
                // matches a stored "AB1". The whole value must still be equal.
                query = query.Where(x => x.ReceteKodu.ToUpper() == ReceteKodu.ToUpper());
            }
            if (!string.IsNullOrWhiteSpace(ReceteAciklamasi))
            {
                query = query.Where(x => x.ReceteAciklamasi.ToUpper() == ReceteAciklamasi.ToUpper());
            }
            if (CariERPId.HasValue)
            {
                if (CariERPId.Value > 0)
                {
                    query = query.Where(x => x.CariERPId == CariERPId.Value);
                }
            }
            if (!string.IsNullOrWhiteSpace(CariKod))
            {
                query = query.Where(x => x.CariKod.ToUpper() == CariKod.ToUpper());
            }
            if (!string.IsNullOrWhiteSpace(CariUnvan))
            {
                query = query.Where(x => x.CariUnvan.ToUpper() == CariUnvan.ToUpper());
            }
            // A single code uses plain equality and several codes use Contains, while blank input
            // gives an empty list and adds nothing. For example, "X1, X2" keeps rows whose
            // OzelKod1 is X1 or X2.
            List<string> ozelKod1ler = OzelKodlariAyir(OzelKod1);
            if (ozelKod1ler.Count == 1)
            {
                query = query.Where(x => x.OzelKod1 == ozelKod1ler[0]);
            }
            else if (ozelKod1ler.Count > 1)
            {
                query = query.Where(x => ozelKod1ler.Contains(x.OzelKod1));
            }
            List<string> ozelKod2ler = OzelKodlariAyir(OzelKod2);
            if (ozelKod2ler.Count == 1)
            {
                query = query.Where(x => x.OzelKod2 == ozelKod2ler[0]);
            }
            else if (ozelKod2ler.Count > 1)
            {
                query = query.Where(x => ozelKod2ler.Contains(x.OzelKod2));
            }
            List<string> ozelKod3ler = OzelKodlariAyir(OzelKod3);
            if (ozelKod3ler.Count == 1)
            {
                query = query.Where(x => x.OzelKod3 == ozelKod3ler[0]);
            }
            else if (ozelKod3ler.Count > 1)
            {
                query = query.Where(x => ozelKod3ler.Contains(x.OzelKod3));
            }
            // A null RotaId makes the lifted comparison false, so only a positive value adds a
            // filter. Each of the three checks uses its own Any, so RotaId and OperasyonId may be
            // satisfied by different RotaPlanlari rows of the same Recete.
            if (RotaId > 0)
            {
                query = query.Where(x => x.RotaPlanlari.Any(y => y.RotaId == RotaId));
            }
            if (OperasyonId > 0)
            {
                query = query.Where(x => x.RotaPlanlari.Any(y => y.OperasyonId == OperasyonId));
            }
            if (IstasyonId > 0)
            {
                query = query.Where(x => x.RotaPlanlari.Any(y => y.IstasyonId == IstasyonId));
            }
            if (Aktif.HasValue)
            {
                // When Aktif is true, rows whose Aktif column is 0 are kept; when it is false,
                // rows where that column is 1 are kept.
                query = query.Where(x => x.Aktif == (Aktif.Value ? 0 : 1));
            }
            if (ReceteTuru.HasValue)
            {
                query = query.Where(x => x.ReceteTuru == ReceteTuru);
            }
            if (ReceteOnayi.HasValue)
            {
                query = query.Where(x => x.ReceteOnayi == ReceteOnayi);
            }
            return query;
        }
        /// <summary>
        /// Splits on commas, trims each piece and drops the empty ones, so " A, ,B," yields "A" and
        /// "B". Blank or null input returns an empty list, never null.
        /// </summary>
        static List<string> OzelKodlariAyir(string deger)
        {
            if (!string.IsNullOrWhiteSpace(deger))
            {
                return deger.Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
            }
            return new List<string>();
        }
    }
}
