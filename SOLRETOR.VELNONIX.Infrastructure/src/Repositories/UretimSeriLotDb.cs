/*
 * Reads and writes serial/lot rows of production records through EF Core, with every lookup scoped
 * by company (FirmaNo, stored as text) and, in most cases, by period. Bul builds the scoped query
 * and lets the filter object narrow it. EkleGuncelleSil uses Bul to find the stored rows in scope,
 * then passes each entity and its EntityState to DurumAta. TakipSatirlariniBul merges recorded
 * rows with planned rows that have no recorded counterpart into one flat tracking list.
 * SonMamulSeriLotNumarasiAl and BugunMamulSeriLotAdediAl read the largest product code and today's
 * product count for the same company, period and type scope.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class UretimSeriLotDb : Repository<UretimSeriLot>
    {
        public UretimSeriLotDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
                    : base(dbContext, loggerFactory)
        {
        }

        public List<UretimSeriLot> Bul(short firmaNo, short donemNo, UretimSeriLotFiltre filtre)
        {
            // FirmaNo is compared as the short's plain decimal text, so 5 matches a stored "5".
            var firmaNoStr = firmaNo.ToString();
            IQueryable<UretimSeriLot> sorgu = DbContext.UretimSeriLotlar.Where(x => x.Uretim.FirmaNo == firmaNoStr && x.Uretim.DonemNo == donemNo);

            // The flags are nullable, so null and false both skip the Include; the Where above
            // only filters through Uretim and does not load it.
            if (filtre.UretimiDahilEt == true)
            {
                sorgu = sorgu.Include(x => x.Uretim);
            }
            if (filtre.UretimMamuluDahilEt == true)
            {
                sorgu = sorgu.Include(x => x.UretimMamul);
            }
            if (filtre.UretimSarfiDahilEt == true)
            {
                sorgu = sorgu.Include(x => x.UretimSarf);
            }
            if (filtre.UretimFisiniDahilEt == true)
            {
                sorgu = sorgu.Include(x => x.UretimFis);
            }

            // The filter's own criteria run after the scope and includes are set, and the query
            // executes here.
            return filtre.Uygula(sorgu).ToList();
        }

        /// <summary>
        /// Has no company or period condition; the production id alone selects the rows.
        /// </summary>
        public List<UretimSeriLot> UretimIdIleBul(int uretimId)
        {
            return DbContext.UretimSeriLotlar.Where(x => x.UretimId == uretimId).ToList();
        }

        /// <summary>
        /// Builds one tracking list from two sources: recorded serial/lot rows, marked PlanlananMi
        /// false, and planned entries not yet recorded, marked true. Both sources are joined to the
        /// same filtered production query, so they share its scope.
        /// </summary>
        public List<UretimSeriLotTakipSatiri> TakipSatirlariniBul(short firmaNo, short donemNo, UretimSeriLotTakipFiltre filtre)
        {
            var firmaNoStr = firmaNo.ToString();
            IQueryable<Uretim> uretimSorgu = DbContext.Uretimler.Where(x => x.FirmaNo == firmaNoStr);
            // A period of zero or below drops the period condition and spans all periods, unlike
            // Bul, which always filters by period.
            if (donemNo > 0)
            {
                uretimSorgu = uretimSorgu.Where(x => x.DonemNo == donemNo);
            }
            uretimSorgu = filtre.UretimFiltre.Uygula(uretimSorgu);

            // The material columns come from the product line only when the row is a product entry
            // and has a UretimMamulId; any other row reads the consumption line. Every text column
            // falls back to an empty string, so the Contains filters below never run against null.
            IQueryable<UretimSeriLotTakipSatiri> kayitSorgu = DbContext.UretimSeriLotlar
                .Join(
                    uretimSorgu,
                    seriLot => seriLot.UretimId,
                    uretim => uretim.Id,
                    (seriLot, uretim) => new UretimSeriLotTakipSatiri
                    {
                        UretimId = uretim.Id,
                        UretimNo = uretim.UretimNo ?? string.Empty,
                        BelgeNo = uretim.BelgeNo ?? string.Empty,
                        UretimDurumu = uretim.Durum,
                        UretimKayitTarihi = uretim.KayitTarihi,
                        UretimBitisTarihi = uretim.BitisTarihi,
                        KayitTuru = seriLot.KayitTuru,
                        SeriLotTuru = seriLot.SeriLotTuru,
                        SeriLotKodu = seriLot.SeriLotKodu ?? string.Empty,
                        SeriLotAciklamasi = seriLot.SeriLotAciklamasi ?? string.Empty,
                        Miktar = seriLot.Miktar,
                        SonKullanmaTarihi = seriLot.SonKullanmaTarihi,
                        MalzemeKodu = seriLot.KayitTuru == UretimSeriLotKayitTuru.Mamul && seriLot.UretimMamulId != null
                            ? seriLot.UretimMamul.MamulKodu ?? string.Empty
                            : seriLot.UretimSarf.SarfKodu ?? string.Empty,
                        MalzemeAciklamasi = seriLot.KayitTuru == UretimSeriLotKayitTuru.Mamul && seriLot.UretimMamulId != null
                            ? seriLot.UretimMamul.MamulAciklamasi ?? string.Empty
                            : seriLot.UretimSarf.SarfAciklamasi ?? string.Empty,
                        Birim = seriLot.KayitTuru == UretimSeriLotKayitTuru.Mamul && seriLot.UretimMamulId != null
                            ? seriLot.UretimMamul.Birim ?? string.Empty
                            : seriLot.UretimSarf.Birim ?? string.Empty,
                        PlanlananMi = false
                    });

            IQueryable<UretimSeriLotTakipSatiri> planlananSorgu = DbContext.SeriLotPlanlananlar
                .Join(
                    uretimSorgu,
                    planlanan => planlanan.UretimId,
                    uretim => uretim.Id,
                    (planlanan, uretim) => new
                    {
                        Planlanan = planlanan,
                        Uretim = uretim
                    })
                .Where(x => !DbContext.UretimSeriLotlar.Any(seriLot => seriLot.PlanlananId == x.Planlanan.Id))
                .Select(x => new UretimSeriLotTakipSatiri
                {
                    UretimId = x.Uretim.Id,
                    UretimNo = x.Uretim.UretimNo ?? string.Empty,
                    BelgeNo = x.Uretim.BelgeNo ?? string.Empty,
                    UretimDurumu = x.Uretim.Durum,
                    UretimKayitTarihi = x.Uretim.KayitTarihi,
                    UretimBitisTarihi = x.Uretim.BitisTarihi,
                    KayitTuru = x.Planlanan.KayitTuru,
                    SeriLotTuru = x.Planlanan.SeriLotTuru,
                    SeriLotKodu = x.Planlanan.SeriLotKodu ?? string.Empty,
                    SeriLotAciklamasi = x.Planlanan.SeriLotAciklamasi ?? string.Empty,
                    Miktar = x.Planlanan.Miktar,
                    SonKullanmaTarihi = x.Planlanan.SonKullanmaTarihi,
                    MalzemeKodu = x.Planlanan.KayitTuru == UretimSeriLotKayitTuru.Mamul && x.Planlanan.UretimMamulId != null
                        ? x.Planlanan.UretimMamul.MamulKodu ?? string.Empty
                        : x.Planlanan.UretimSarf.SarfKodu ?? string.Empty,
                    MalzemeAciklamasi = x.Planlanan.KayitTuru == UretimSeriLotKayitTuru.Mamul && x.Planlanan.UretimMamulId != null
                        ? x.Planlanan.UretimMamul.MamulAciklamasi ?? string.Empty
                        : x.Planlanan.UretimSarf.SarfAciklamasi ?? string.Empty,
                    Birim = x.Planlanan.KayitTuru == UretimSeriLotKayitTuru.Mamul && x.Planlanan.UretimMamulId != null
                        ? x.Planlanan.UretimMamul.Birim ?? string.Empty
                        : x.Planlanan.UretimSarf.Birim ?? string.Empty,
                    PlanlananMi = true
                });

            // Concat appends the second result set without removing duplicates; the final filters
            // run on the combined rows.
            IQueryable<UretimSeriLotTakipSatiri> sorgu = kayitSorgu.Concat(planlananSorgu);

            if (!string.IsNullOrWhiteSpace(filtre.SeriLotKodu))
            {
                sorgu = sorgu.Where(x => x.SeriLotKodu.Contains(filtre.SeriLotKodu));
            }
            if (!string.IsNullOrWhiteSpace(filtre.MalzemeKodu))
            {
                sorgu = sorgu.Where(x => x.MalzemeKodu.Contains(filtre.MalzemeKodu));
            }
            if (!string.IsNullOrWhiteSpace(filtre.MalzemeAciklamasi))
            {
                sorgu = sorgu.Where(x => x.MalzemeAciklamasi.Contains(filtre.MalzemeAciklamasi));
            }

            return sorgu.ToList();
        }

        /// <summary>
        /// Like UretimIdIleBul, this has no company or period condition.
        /// </summary>
        public List<UretimSeriLot> UretimMamulIdIleBul(int uretimMamulId)
        {
            return DbContext.UretimSeriLotlar.Where(x => x.UretimMamulId == uretimMamulId).ToList();
        }

        public List<UretimSeriLot> UretimSarfIdIleBul(int uretimSarfId)
        {
            return DbContext.UretimSeriLotlar.Where(x => x.UretimSarfId == uretimSarfId).ToList();
        }

        /// <summary>
        /// Returns the largest product serial/lot code by string ordering, not by number, so "9"
        /// sorts above "10".
        /// </summary>
        public string SonMamulSeriLotNumarasiAl(short firmaNo, short donemNo, SeriNoLotTuru tur, int? malzemeId)
        {
            var firmaNoStr = firmaNo.ToString();
            IQueryable<UretimSeriLot> sorgu = DbContext.UretimSeriLotlar
                .Where(x => x.Uretim.FirmaNo == firmaNoStr && x.Uretim.DonemNo == donemNo && x.KayitTuru == UretimSeriLotKayitTuru.Mamul && x.SeriLotTuru == tur);

            // A null malzemeId compares false with 0, so null, zero and negative values all skip
            // the material filter.
            if (malzemeId > 0)
            {
                sorgu = sorgu.Where(x => x.MalzemeId == malzemeId.Value);
            }

            return sorgu.Max(x => x.SeriLotKodu);
        }

        public int BugunMamulSeriLotAdediAl(short firmaNo, short donemNo, SeriNoLotTuru tur, int? malzemeId)
        {
            // DateTime.Today is local midnight; the half-open range [today, tomorrow) covers the
            // whole local day by the parent production's record date.
            var today = DateTime.Today;
            var tomorrow = today.AddDays(1);
            var firmaNoStr = firmaNo.ToString();

            IQueryable<UretimSeriLot> sorgu = DbContext.UretimSeriLotlar
                .Where(x => x.Uretim.FirmaNo == firmaNoStr
                    && x.Uretim.DonemNo == donemNo
                    && x.KayitTuru == UretimSeriLotKayitTuru.Mamul
                    && x.SeriLotTuru == tur
                    && x.Uretim.KayitTarihi >= today
                    && x.Uretim.KayitTarihi < tomorrow);

            if (malzemeId > 0)
            {
                sorgu = sorgu.Where(x => x.MalzemeId == malzemeId.Value);
            }

            return sorgu.Count();
        }

        /// <summary>
        /// Syncs the stored rows in scope with the incoming list. Incoming rows with Id 0 become
        /// Added and the rest Modified. Stored rows whose Id is absent from the list become
        /// Deleted. For example, stored ids 1, 2, 3 and incoming ids 2 and 0 give one add, one
        /// update of 2, and deletes of 1 and 3.
        /// </summary>
        public void EkleGuncelleSil(short firmaNo, short donemNo, int uretimId, List<int> uretimFisIdleri, List<UretimSeriLot> uretimSeriLotlar)
        {
            bool uretimFisleriKabul = uretimFisIdleri != null && uretimFisIdleri.Count > 0;

            // Without receipt ids the scope sets SevkFisiKayitlariniHaricTut; with them it uses
            // UretimFisIdleri instead. Stored rows outside this scope are never deleted here.
            UretimSeriLotFiltre filtre = new UretimSeriLotFiltre
            {
                UretimId = uretimId,
                SevkFisiKayitlariniHaricTut = uretimFisleriKabul ? null : (bool?)true
            };

            if (uretimFisleriKabul)
            {
                filtre.UretimFisIdleri = uretimFisIdleri;
            }

            List<UretimSeriLot> db = Bul(firmaNo, donemNo, filtre);

            foreach (UretimSeriLot uretimSeriLot in uretimSeriLotlar)
            {
                DurumAta(uretimSeriLot, uretimSeriLot.Id == 0 ? EntityState.Added : EntityState.Modified, x => x.Id);
            }

            List<UretimSeriLot> silinecekler = db.Where(x => !uretimSeriLotlar.Any(y => y.Id == x.Id)).ToList();
            // Links from KabulSevk records are cleared before the deletes are marked, so no
            // KabulSevk is left referring to a deleted row.
            KabulSevkGerceklesenBaginiKopar(silinecekler.Select(x => x.Id).ToList());
            silinecekler.ForEach(x => DurumAta(x, EntityState.Deleted, y => y.Id));
        }

        /// <summary>
        /// Sets UretimSeriLotId to null on every KabulSevk that refers to one of the given ids, and
        /// marks each as Modified.
        /// </summary>
        private void KabulSevkGerceklesenBaginiKopar(List<int> uretimSeriLotIdleri)
        {
            // An empty list returns early, so no KabulSevk query is sent.
            if (uretimSeriLotIdleri.Count == 0)
            {
                return;
            }

            List<KabulSevk> kabulSevkler = DbContext.KabulSevkler
                .Where(x => x.UretimSeriLotId != null && uretimSeriLotIdleri.Contains(x.UretimSeriLotId.Value))
                .ToList();

            foreach (KabulSevk kabulSevk in kabulSevkler)
            {
                kabulSevk.UretimSeriLotId = null;
                DurumAta(kabulSevk, EntityState.Modified, x => x.Id);
            }
        }
    }
}
