/*
 * Works out tracked stock quantities per warehouse from movement records. It first narrows the
 * movements with the given filters in the database, then sums the base-unit quantity for each
 * movement type and stock key. Each total becomes one or two signed rows in memory. Finally it
 * nets those rows into one quantity per key, ignoring movement type.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public partial class MalzemeIzlemeHareketiDb : Repository<MalzemeIzlemeHareketi>
    {
        /// <summary>
        /// ambarNolari and the four lists after it are read with Count or Contains, so they cannot
        /// be null. An empty ambarNolari matches no movement, so the result is empty.
        /// </summary>
        public List<MalzemeIzlemeStokMiktari> AmbarBazliIzlemeStokMiktarlariniBul(string erpVeritabani, short firmaNo, short donemNo, List<short> ambarNolari, List<int> malzemeIdleri, List<int> bolumIdleri, List<string> seriLotKodlari, List<string> izlemeNumaralari, List<int> koliIdleri = null, List<int> paletIdleri = null)
        {
            // Null box or pallet lists become empty lists, which means no box or pallet filter is
            // applied.
            koliIdleri ??= new List<int>();
            paletIdleri ??= new List<int>();

            var hareketlerQuery = DbContext.MalzemeIzlemeHareketi
                .Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.DonemNo == donemNo && ambarNolari.Contains(x.AmbarNo));

            // For this filter and the ones after it, an empty list means the filter is skipped. It
            // does not mean that nothing matches.
            if (malzemeIdleri.Count > 0)
            {
                hareketlerQuery = hareketlerQuery.Where(x => malzemeIdleri.Contains(x.MalzemeId));
            }

            if (bolumIdleri.Count > 0)
            {
                // Movements whose SELNOTIA location has no section are dropped once a section filter
                // is given.
                hareketlerQuery = hareketlerQuery.Where(x => x.SELNOTIAStokYeri.BolumId != null && bolumIdleri.Contains(x.SELNOTIAStokYeri.BolumId.Value));
            }

            if (seriLotKodlari.Count > 0)
            {
                hareketlerQuery = hareketlerQuery.Where(x => seriLotKodlari.Contains(x.SeriLotKodu));
            }

            if (izlemeNumaralari.Count > 0)
            {
                hareketlerQuery = hareketlerQuery.Where(x => izlemeNumaralari.Contains(x.IzlemeNumarasi));
            }

            // This flag is checked again in the final in-memory pass.
            bool koliPaletFiltresiVar = koliIdleri.Count > 0 || paletIdleri.Count > 0;

            if (koliPaletFiltresiVar)
            {
                // A movement is kept if its box matches or its pallet matches, so one of the two
                // lists may be empty.
                hareketlerQuery = hareketlerQuery.Where(x => (x.KoliId != null && koliIdleri.Contains(x.KoliId.Value)) || (x.PaletId != null && paletIdleri.Contains(x.PaletId.Value)));
            }

            // Tur is part of the key, so entries, exits and packagings are summed separately.
            // Fields outside the key take their Min so that each group has a single value.
            var grouped = hareketlerQuery
                .GroupBy(x => new
                {
                    x.Tur,
                    x.MalzemeId,
                    x.AmbarNo,
                    x.SeriLotId,
                    x.IzlemeNumarasi,
                    x.ERPStokYeriId,
                    x.SELNOTIAStokYeriId,
                    x.KoliId,
                    x.PaletId
                })
                .Select(grp => new
                {
                    grp.Key.Tur,
                    grp.Key.MalzemeId,
                    grp.Key.AmbarNo,
                    grp.Key.SeriLotId,
                    SeriLotTuru = grp.Min(v => v.SeriLotTuru),
                    SeriLotKodu = grp.Min(v => v.SeriLotKodu),
                    grp.Key.IzlemeNumarasi,
                    grp.Key.ERPStokYeriId,
                    ERPStokYeriKodu = grp.Min(v => v.ERPStokYeriKodu),
                    grp.Key.SELNOTIAStokYeriId,
                    grp.Key.KoliId,
                    grp.Key.PaletId,
                    Miktar = grp.Sum(v => v.AnaBirimMiktari)
                })
                .ToList();

            var sonuc = new List<MalzemeIzlemeStokMiktari>();
            foreach (var toplam in grouped)
            {
                // Builds a row from the current total with the chosen box, pallet and signed
                // quantity. Null text fields become empty strings.
                MalzemeIzlemeStokMiktari Kirilim(int? koliId, int? paletId, double miktar)
                {
                    return new MalzemeIzlemeStokMiktari()
                    {
                        MalzemeId = toplam.MalzemeId,
                        AmbarNo = toplam.AmbarNo,
                        SeriLotId = toplam.SeriLotId,
                        SeriLotTuru = toplam.SeriLotTuru,
                        SeriLotKodu = toplam.SeriLotKodu ?? string.Empty,
                        IzlemeNumarasi = toplam.IzlemeNumarasi ?? string.Empty,
                        ERPStokYeriId = toplam.ERPStokYeriId,
                        ERPStokYeriKodu = toplam.ERPStokYeriKodu ?? string.Empty,
                        SELNOTIAStokYeriId = toplam.SELNOTIAStokYeriId,
                        KoliId = koliId,
                        PaletId = paletId,
                        Miktar = miktar
                    };
                }
                // Example: entry of 10 into box 5, exit of 3 from box 5, packaging of 4 into box
                // 7. This gives the rows box 5 +10, box 5 -3, box 7 +4, and no box -4. Any other
                // Tur value adds no row.
                switch (toplam.Tur)
                {
                    case MalzemeIzlemeHareketiTuru.Giris:
                        sonuc.Add(Kirilim(toplam.KoliId, toplam.PaletId, toplam.Miktar));
                        break;
                    case MalzemeIzlemeHareketiTuru.Cikis:
                        sonuc.Add(Kirilim(toplam.KoliId, toplam.PaletId, -toplam.Miktar));
                        break;
                    case MalzemeIzlemeHareketiTuru.Paketleme:
                        sonuc.Add(Kirilim(toplam.KoliId, toplam.PaletId, toplam.Miktar));
                        // default makes box and pallet null, so the packed quantity is taken away
                        // from the unpackaged stock for the same key.
                        sonuc.Add(Kirilim(default, default, -toplam.Miktar));
                        break;
                }
            }

            return sonuc
                .Where(x =>
                {
                    // The no-box row from packaging has null box and pallet. When a box or pallet
                    // filter is active, this check drops that row. In the example, filtering on
                    // box 7 leaves only +4.
                    if (koliPaletFiltresiVar)
                    {
                        return (x.KoliId.HasValue && koliIdleri.Contains(x.KoliId.Value) || (x.PaletId.HasValue && paletIdleri.Contains(x.PaletId.Value)));
                    }
                    else
                    {
                        return true;
                    }
                })
                .GroupBy(x => new { x.MalzemeId, x.AmbarNo, x.SeriLotId, x.IzlemeNumarasi, x.ERPStokYeriId, x.SELNOTIAStokYeriId, x.KoliId, x.PaletId })
                .Select(grp =>
                {
                    // The first row keeps its descriptive fields. Its Miktar is overwritten in
                    // place with the group's net total, for example 10 - 3 = 7 for box 5.
                    var sonuc = grp.First();
                    sonuc.Miktar = grp.Sum(x => x.Miktar);
                    return sonuc;
                })
                .ToList();

        }
    }
}
