/*
 * Computes net stock per item, variant, lot, ERP location, SELNOTIA location and tracking number
 * from movement records. Movements are first limited to one ERP database, firm, period and
 * warehouse and to entry and exit types. They can then be narrowed by item and location lists and
 * stripped of those linked to one counting order. The database does the grouping and summing, and
 * rows that net to zero are dropped in memory.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Storage;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public partial class MalzemeIzlemeHareketiDb : Repository<MalzemeIzlemeHareketi>
    {
        /// <summary>
        /// Returns the current stock of the given items in one warehouse, per item, variant, lot,
        /// ERP location, SELNOTIA location and tracking number. A null list means no filter on that
        /// field.
        /// </summary>
        public List<SayimIzlemeKirilimi> SayimIzlemeKirilimlariniBul(string erpVeritabani, short firmaNo,
            short donemNo, short ambarNo, List<int> malzemeIdleri, int? haricSayimEmriId = null, List<int>? selnotiaStokYeriIdleri = null)

        {
            // An empty list cannot match anything, so the query is skipped and an empty result
            // comes back at once; only null turns a filter off.
            if (malzemeIdleri?.Count == 0 || selnotiaStokYeriIdleri?.Count == 0)
            {
                return [];
            }

            // Movements of any type other than entry or exit never count toward stock here.
            var sorgu = DbContext.MalzemeIzlemeHareketi.Where(x =>
                    x.ERPVeritabani == erpVeritabani &&
                    x.FirmaNo == firmaNo &&
                    x.DonemNo == donemNo &&
                    x.AmbarNo == ambarNo &&
                    (x.Tur == MalzemeIzlemeHareketiTuru.Giris || x.Tur == MalzemeIzlemeHareketiTuru.Cikis)
                );

            // stok filtresi (null/boş olabilir)
            if (malzemeIdleri != null)
            {
                // EF Core turns Contains on the captured list into an IN condition in the SQL.
                sorgu = sorgu.Where(x => malzemeIdleri.Contains(x.MalzemeId));
            }

            if (selnotiaStokYeriIdleri != null)
            {
                // When a location list is given, movements with no SELNOTIA location are left out.
                sorgu = sorgu.Where(x => x.SELNOTIAStokYeriId.HasValue &&
                            selnotiaStokYeriIdleri.Contains(x.SELNOTIAStokYeriId.Value));
            }

            // HARİÇ TUTMA FİLTRELER
            if (haricSayimEmriId > 0)
            {
                // A null or non-positive id skips this filter. Otherwise a movement is kept only
                // if neither its direct counting-line link nor its source link leads to that
                // counting order; movements with neither link always stay.
                sorgu = sorgu.Where(x =>
                    (x.SayimEmriSatiriIzlemeId == null ||
                     x.SayimEmriSatiriIzleme.SayimEmriSatiri.SayimEmriId != haricSayimEmriId) &&
                    (x.SayimEmriSatiriIzlemeKaynakId == null ||
                     x.SayimEmriSatiriIzlemeKaynak.SayimEmriSatiriIzleme.SayimEmriSatiri.SayimEmriId != haricSayimEmriId));
            }

            // Exits are negated before summing, so entries of 10 and 5 and an exit of 12 in one
            // group give 3. Fields outside the group key take one value per group through Min or
            // Max. Negative totals are kept, and only exact zeros are removed after loading.
            return sorgu
                // Tarih & Miktar
                .Select(x => new
                {
                    x.MalzemeId,
                    x.VaryantId,
                    x.SeriLotId,
                    x.SeriLotTuru,
                    x.SeriLotKodu,
                    x.ERPStokYeriId,
                    x.ERPStokYeriKodu,
                    x.SELNOTIAStokYeriId,
                    x.IzlemeNumarasi,
                    x.SonKullanmaTarihi,
                    IsaretliMiktar = (x.Tur == MalzemeIzlemeHareketiTuru.Cikis ? -x.AnaBirimMiktari : x.AnaBirimMiktari)
                })

                .GroupBy(x => new
                {
                    x.MalzemeId,
                    x.VaryantId,
                    x.SeriLotId,
                    x.ERPStokYeriId,
                    x.SELNOTIAStokYeriId,
                    x.IzlemeNumarasi
                })
                .Select(grp => new SayimIzlemeKirilimi
                {
                    MalzemeId = grp.Key.MalzemeId,
                    VaryantId = grp.Key.VaryantId,
                    SeriLotId = grp.Key.SeriLotId,
                    SeriLotTuru = grp.Min(x => x.SeriLotTuru),
                    SeriLotKodu = grp.Min(x => x.SeriLotKodu),
                    ERPStokYeriId = grp.Key.ERPStokYeriId,
                    ERPStokYeriKodu = grp.Min(x => x.ERPStokYeriKodu),
                    SELNOTIAStokYeriId = grp.Key.SELNOTIAStokYeriId,
                    IzlemeNumarasi = grp.Key.IzlemeNumarasi,
                    SonKullanmaTarihi = grp.Max(x => x.SonKullanmaTarihi),
                    AnaBirimMiktari = grp.Sum(x => x.IsaretliMiktar)
                })
                .ToList()
                .Where(k => k.AnaBirimMiktari != 0)
                .ToList();
        }
    }
}
