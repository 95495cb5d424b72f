/*
 * Repository queries that total a material's tracked entry and exit movements, converted to a
 * target unit, and return one summary row per group. Both methods keep only Giris and Cikis rows
 * from the shared DbContext, group them, and scale each AnaBirimMiktari by HedefBirimCarpan1 /
 * HedefBirimCarpan2. Each query is built lazily and runs once, at ToList.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public partial class MalzemeIzlemeHareketiDb : Repository<MalzemeIzlemeHareketi>
    {
        /// <summary>
        /// Hands the context to the base repository, which exposes it as DbContext for both
        /// queries.
        /// </summary>
        public MalzemeIzlemeHareketiDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Totals one material in one warehouse, per tracking number, lot and location. Each
        /// movement contributes AnaBirimMiktari * carpan1 / carpan2; with carpan1 2 and carpan2 5,
        /// entries of 10 and 5 give ToplamGiris 6, an exit of 2.5 gives ToplamCikis 1, and
        /// KalanMiktar is 5. The double? casts with ?? 0 turn a sum over no matching rows into 0,
        /// so a group with entries but no exits reports ToplamCikis 0.
        /// </summary>
        public List<MalzemeIzlemeToplami> MalzemeIzlemeToplamlariniBul(int malzemeId, short ambarNo, double hedefBirimCarpan1, double hedefBirimCarpan2)
        {
            // A zero on either factor fails here, before any query is built: a zero divisor cannot
            // be scaled, and a zero multiplier would turn every total into 0.
            if (hedefBirimCarpan1 == 0 || hedefBirimCarpan2 == 0)
            {
                throw new InvalidOperationException($"Malzeme birim çarpanının değeri 0 olduğu için malzeme izleme toplamları hesaplanamaz. Malzeme Id: {malzemeId}");
            }

            // Only entries and exits of this material in this warehouse are read, so other
            // movement types never reach the sums.
            var query = DbContext.MalzemeIzlemeHareketi
                .Where(x =>
                    (x.Tur == MalzemeIzlemeHareketiTuru.Giris || x.Tur == MalzemeIzlemeHareketiTuru.Cikis) &&
                    x.MalzemeId == malzemeId &&
                    x.AmbarNo == ambarNo
                );

            // One row per warehouse, tracking number, lot and ERP/SELNOTIA location; codes not in the
            // key are taken with Min, which assumes they are constant within a group.
            return query
                .GroupBy(x => new
                {
                    x.AmbarNo,
                    x.IzlemeNumarasi,
                    x.SeriLotId,
                    x.ERPStokYeriId,
                    x.SELNOTIAStokYeriId,
                    SELNOTIAStokYeriKodu = x.SELNOTIAStokYeri.Kod,
                })
                .Select(grp => new MalzemeIzlemeToplami
                {
                    IzlemeNumarasi = grp.Key.IzlemeNumarasi,
                    SeriLotId = grp.Key.SeriLotId,
                    SeriLotTuru = grp.Min(x => x.SeriLotTuru),
                    SeriLotKodu = grp.Min(x => x.SeriLotKodu),
                    ERPStokYeriId = grp.Key.ERPStokYeriId,
                    ERPStokYeriKodu = grp.Min(x => x.ERPStokYeriKodu),
                    SELNOTIAStokYeriId = grp.Key.SELNOTIAStokYeriId,
                    SELNOTIAStokYeriKodu = grp.Key.SELNOTIAStokYeriKodu,
                    AmbarNo = grp.Key.AmbarNo,

                    ToplamGiris = (double?)grp
                        .Where(x => x.Tur == MalzemeIzlemeHareketiTuru.Giris)
                        .Sum(x => x.AnaBirimMiktari * hedefBirimCarpan1 / hedefBirimCarpan2) ?? 0,

                    ToplamCikis = (double?)grp
                        .Where(x => x.Tur == MalzemeIzlemeHareketiTuru.Cikis)
                        .Sum(x => x.AnaBirimMiktari * hedefBirimCarpan1 / hedefBirimCarpan2) ?? 0,

                    KalanMiktar =
                        ((double?)grp.Where(x => x.Tur == MalzemeIzlemeHareketiTuru.Giris)
                             .Sum(x => x.AnaBirimMiktari * hedefBirimCarpan1 / hedefBirimCarpan2) ?? 0)
                        -
                        ((double?)grp.Where(x => x.Tur == MalzemeIzlemeHareketiTuru.Cikis)
                             .Sum(x => x.AnaBirimMiktari * hedefBirimCarpan1 / hedefBirimCarpan2) ?? 0)
                })
                .ToList();
        }

        /// <summary>
        /// Totals movements per tracking number within one ERP database, firm and period, narrowed
        /// further by the filter. It returns entries, exits and their difference, all in the
        /// filter's target unit.
        /// </summary>
        public List<MalzemeIzlemeNumarasiToplami> MalzemeIzlemeNumarasiToplamlariniBul(string erpVeritabani, short firmaNo, short donemNo, MalzemeIzlemeNumarasiToplamFiltre filtre)
        {
            // Runs before the query is built, so invalid input stops the call without reaching the
            // database.
            filtre.Validate();

            // The scope keys are matched exactly, so a row from another firm or period never joins
            // a group.
            var query = DbContext.MalzemeIzlemeHareketi
                .Where(x =>
                    (x.Tur == MalzemeIzlemeHareketiTuru.Giris ||
                     x.Tur == MalzemeIzlemeHareketiTuru.Cikis) &&
                    x.ERPVeritabani == erpVeritabani &&
                    x.FirmaNo == firmaNo &&
                    x.DonemNo == donemNo);

            // Uygula returns a new query that must be reassigned; the extra conditions are
            // combined with the scope above.
            query = filtre.Uygula(query);

            // Unlike the first method, a zero HedefBirimCarpan2 does not throw here. Each row then
            // counts as 0, so every total for that call comes out 0.
            return query
                .GroupBy(x => x.IzlemeNumarasi)
                .Select(group => new MalzemeIzlemeNumarasiToplami
                {
                    IzlemeNumarasi = group.Key,

                    GirisMiktari = group
                        .Where(x => x.Tur == MalzemeIzlemeHareketiTuru.Giris)
                        .Sum(x => filtre.HedefBirimCarpan2 == 0 ? 0 : (x.AnaBirimMiktari * filtre.HedefBirimCarpan1) / filtre.HedefBirimCarpan2),

                    CikisMiktari = group
                        .Where(x => x.Tur == MalzemeIzlemeHareketiTuru.Cikis)
                        .Sum(x => filtre.HedefBirimCarpan2 == 0 ? 0 : (x.AnaBirimMiktari * filtre.HedefBirimCarpan1) / filtre.HedefBirimCarpan2),

                    KalanMiktar = 
                        ((double?)group.Where(x => x.Tur == MalzemeIzlemeHareketiTuru.Giris)
                         .Sum(x => filtre.HedefBirimCarpan2 == 0 ? 0 : (x.AnaBirimMiktari * filtre.HedefBirimCarpan1) / filtre.HedefBirimCarpan2) ?? 0)
                        -
                        ((double?)group.Where(x => x.Tur == MalzemeIzlemeHareketiTuru.Cikis)
                         .Sum(x => filtre.HedefBirimCarpan2 == 0 ? 0 : (x.AnaBirimMiktari * filtre.HedefBirimCarpan1) / filtre.HedefBirimCarpan2) ?? 0)
                })
                .ToList();
        }
    }
}
