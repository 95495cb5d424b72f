/*
 * Narrows a work-order query by each criterion set on the filter object. Uygula checks the
 * properties one after another and adds a Where clause for each non-null value, non-empty list or
 * non-blank string. All clauses therefore combine with AND, and an untouched filter returns the
 * query unchanged. The constructor fills the list properties so the emptiness checks in Uygula
 * work on a fresh instance. Nothing runs against the data here: the returned IQueryable stays
 * deferred until the caller enumerates it.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class IsEmriFiltre
    {
        public Nullable<int> Id { get; set; }
        public List<int> Idler { get; set; }
        public Nullable<int> UretimId { get; set; }
        public List<int> UretimIdler { get; set; }
        public List<Models.UretimDurumu> UretimDurumlari { get; set; }
        public Nullable<System.DateTime> UretimKayitTarihiIlk { get; set; }
        public Nullable<System.DateTime> UretimKayitTarihiSon { get; set; }
        public Nullable<System.DateTime> UretimBaslangicTarihiIlk { get; set; }
        public Nullable<System.DateTime> UretimBaslangicTarihiSon { get; set; }
        public Nullable<System.DateTime> UretimBitisTarihiIlk { get; set; }
        public Nullable<System.DateTime> UretimBitisTarihiSon { get; set; }
        public Nullable<System.DateTime> UretimTerminTarihiIlk { get; set; }
        public Nullable<System.DateTime> UretimTerminTarihiSon { get; set; }
        public Nullable<System.DateTime> BaslangicTarihiIlk { get; set; }
        public Nullable<System.DateTime> BaslangicTarihiSon { get; set; }
        public Nullable<System.DateTime> BitisTarihiIlk { get; set; }
        public Nullable<System.DateTime> BitisTarihiSon { get; set; }
        public List<Models.IsEmriDurumu> Durumlar { get; set; }
        public List<Models.IsEmriIslemTuru> Islemler { get; set; }
        public Nullable<int> IstasyonId { get; set; }
        public Nullable<int> OperasyonId { get; set; }
        public Nullable<int> MakineId { get; set; }
        public string CariKod { get; set; }
        public Nullable<int> SOLRETORProjeId { get; set; }
        public string MamulKodu { get; set; }
        public string MamulAciklamasi { get; set; }
        public Nullable<bool> IstasyondaGoruntulenmeKontroluYapma { get; set; }
        public Nullable<Models.UretimPlanlamaDurumu> IstasyondaGoruntulenecekPlanlamaDurumu { get; set; }
        public Nullable<bool> RotaSurecKontroluYapma { get; set; }

        public List<int> IstasyonIdler { get; set; }
        public List<int> OperasyonIdler { get; set; }
        public Nullable<int> OperasyonSirasi { get; set; }
        public Nullable<int> OperatorNo { get; set; }
        public Nullable<short> PartnerVarMi { get; set; }
        /// <summary>
        /// The lists start empty rather than null because Uygula calls Any() on each of them. A
        /// caller who assigns null to one of these lists makes Uygula throw.
        /// </summary>
        public IsEmriFiltre()
        {
            Durumlar = new List<Models.IsEmriDurumu>();
            Islemler = new List<Models.IsEmriIslemTuru>();
            Idler = new List<int>();
            UretimIdler = new List<int>();
            UretimDurumlari = new List<Models.UretimDurumu>();
            IstasyonIdler = new List<int>();
            OperasyonIdler = new List<int>();
        }
        /// <summary>
        /// The if checks run now, but the lambdas read this object's properties through a captured
        /// reference. Changing a property after this call and before the query is enumerated can
        /// change the value used in that clause.
        /// </summary>
        public IQueryable<IsEmri> Uygula(IQueryable<IsEmri> query)
        {
            // Single and list criteria on the same column both apply and intersect. For example,
            // Id = 5 with Idler = [1, 2] matches nothing.
            if (Id.HasValue)
            {
                query = query.Where(x => x.Id == Id);
            }
            if (Idler.Any())
            {
                query = query.Where(x => Idler.Contains(x.Id));
            }
            if (UretimId.HasValue)
            {
                query = query.Where(x => x.UretimId == UretimId);
            }
            if (UretimIdler.Any())
            {
                query = query.Where(x => UretimIdler.Contains(x.UretimId));
            }

            // This clause compares against the status of the related Uretim, not the work order's
            // own Durum, which is filtered further down.
            if (UretimDurumlari.Any())
            {
                query = query.Where(x => UretimDurumlari.Contains(x.Uretim.Durum));
            }

            if (IstasyonIdler.Any())
            {
                query = query.Where(x => IstasyonIdler.Contains(x.IstasyonId));
            }

            if (OperasyonIdler.Any())
            {
                query = query.Where(x => OperasyonIdler.Contains(x.OperasyonId));
            }
            // Each Ilk/Son pair forms an inclusive range, and either end may be set alone. Because
            // the comparison uses <=, a Son value at midnight of a day excludes records stamped
            // later that same day.
            if (UretimKayitTarihiIlk.HasValue)
            {
                query = query.Where(x => x.Uretim.KayitTarihi >= UretimKayitTarihiIlk.Value);
            }
            if (UretimKayitTarihiSon.HasValue)
            {
                query = query.Where(x => x.Uretim.KayitTarihi <= UretimKayitTarihiSon.Value);
            }
            if (UretimBaslangicTarihiIlk.HasValue)
            {
                query = query.Where(x => x.Uretim.BaslangicTarihi >= UretimBaslangicTarihiIlk.Value);
            }
            if (UretimBaslangicTarihiSon.HasValue)
            {
                query = query.Where(x => x.Uretim.BaslangicTarihi <= UretimBaslangicTarihiSon.Value);
            }
            if (UretimBitisTarihiIlk.HasValue)
            {
                query = query.Where(x => x.Uretim.BitisTarihi >= UretimBitisTarihiIlk.Value);
            }
            if (UretimBitisTarihiSon.HasValue)
            {
                query = query.Where(x => x.Uretim.BitisTarihi <= UretimBitisTarihiSon.Value);
            }
            if (UretimTerminTarihiIlk.HasValue)
            {
                query = query.Where(x => x.Uretim.TerminTarihi >= UretimTerminTarihiIlk.Value);
            }
            if (UretimTerminTarihiSon.HasValue)
            {
                query = query.Where(x => x.Uretim.TerminTarihi <= UretimTerminTarihiSon.Value);
            }
            // From here the date bounds apply to the work order's own start and end dates rather
            // than to the Uretim's dates.
            if (BaslangicTarihiIlk.HasValue)
            {
                query = query.Where(x => x.BaslangicTarihi >= BaslangicTarihiIlk.Value);
            }
            if (BaslangicTarihiSon.HasValue)
            {
                query = query.Where(x => x.BaslangicTarihi <= BaslangicTarihiSon.Value);
            }
            if (BitisTarihiIlk.HasValue)
            {
                query = query.Where(x => x.BitisTarihi >= BitisTarihiIlk.Value);
            }
            if (BitisTarihiSon.HasValue)
            {
                query = query.Where(x => x.BitisTarihi <= BitisTarihiSon.Value);
            }
            // This is a substring match. A work order is kept when at least one product of its
            // Uretim contains the given text. MamulKodu below works the same way.
            if (!string.IsNullOrWhiteSpace(MamulAciklamasi))
            {
                query = query.Where(x => x.Uretim.Mamuller.Any(m => m.MamulAciklamasi.Contains(MamulAciklamasi)));
            }
            if (!string.IsNullOrWhiteSpace(MamulKodu))
            {
                query = query.Where(x => x.Uretim.Mamuller.Any(m => m.MamulKodu.Contains(MamulKodu)));
            }
            // Durumlar and Islemler are membership tests. A record passes when its value equals
            // any entry in the list.
            if (Durumlar.Any())
            {
                query = query.Where(x => Durumlar.Contains(x.Durum));
            }
            if (Islemler.Any())
            {
                query = query.Where(x => Islemler.Contains(x.Islem));
            }
            if (IstasyonId.HasValue)
            {
                query = query.Where(x => x.IstasyonId == IstasyonId.Value);
            }
            if (OperasyonId.HasValue)
            {
                query = query.Where(x => x.OperasyonId == OperasyonId.Value);
            }
            if (OperasyonSirasi.HasValue)
            {
                query = query.Where(x => x.OperasyonSirasi == OperasyonSirasi.Value);
            }
            // The stored operator field is compared as text with the number's string form.
            // Operator 7 matches only a stored "7", not a value that holds 7 among other entries.
            if (OperatorNo.HasValue)
            {
                query = query.Where(x => x.OperatorIdleri == OperatorNo.Value.ToString());
            }
            // A work order is kept if any one of its machine links has the given MakineId.
            if (MakineId.HasValue)
            {
                query = query.Where(x => x.Makineler.Any(y => y.MakineId == MakineId.Value));
            }
            // CariKod is a substring match on the related Uretim's CariKod, not an exact match.
            if (!string.IsNullOrWhiteSpace(CariKod))
            {
                query = query.Where(x => x.Uretim.CariKod.Contains(CariKod));
            }
            // A project id of zero or below is treated as unset and adds no clause.
            if(SOLRETORProjeId!=null && SOLRETORProjeId>0)
                query = query.Where(x => x.Uretim.SOLRETORProjeId == SOLRETORProjeId);

            // PartnerVarMi is widened to int for the test and the comparison. A value of zero or
            // below adds no clause.
            if(PartnerVarMi!=null && (int?)PartnerVarMi>0)
                query = query.Where(x => (int?)x.PARTNERVM == (int?)PartnerVarMi);
            return query;
        }
    }
}
