/*
 * Works out which Koli or Palet records in one ERP database, firm, period and warehouse still hold
 * stock, by netting signed tracking-movement quantities. The database sums movements per
 * container, material, variant, lot, tracking number and both stock locations. Only groups with a
 * positive net are kept, and these are regrouped per container in memory. A second query then
 * loads number and account fields for the remaining ids and copies them onto the results, which
 * are sorted by Numara.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure;
using System.Linq.Expressions;
namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories;

public partial class MalzemeIzlemeHareketiDb : Repository<MalzemeIzlemeHareketi>
{
    public List<IcerikliKoliPalet> IcerikliKoliPaletleriBul(
        string erpVeritabani, short firmaNo, short donemNo, short ambarNo, bool palet,
        int? haricDepoTransferFisiId = null, int? haricMalCikisFisiId = null)
    {
        IQueryable<MalzemeIzlemeHareketi> sorgu = DbContext.MalzemeIzlemeHareketi
            .Where(x => x.ERPVeritabani == erpVeritabani
                && x.FirmaNo == firmaNo
                && x.DonemNo == donemNo
                && x.AmbarNo == ambarNo);

        // Only movements that carry the chosen container id are counted, which is what lets
        // KoliPaletId.Value be read safely further down.
        if (!palet)
            sorgu = sorgu.Where(x => x.KoliId != null);
        else
            sorgu = sorgu.Where(x => x.PaletId != null);

        // A lifted comparison with null is false, so a null or zero id skips this filter.
        // Movements with no linked slip line are always kept.
        if (haricDepoTransferFisiId > 0)
            sorgu = sorgu.Where(x => x.DepoTransferiFisSatiriSeriLotId == null
                || x.DepoTransferiFisSatiriSeriLot.DepoTransferFisSatiri.FisId != haricDepoTransferFisiId);

        if (haricMalCikisFisiId > 0)
            sorgu = sorgu.Where(x => x.MalCikisFisSatiriSeriLotId == null
                || x.MalCikisFisSatiriSeriLot.MalCikisFisSatiri.FisId != haricMalCikisFisiId);

        // Cikis movements count negative, so an entry of 10 and an exit of 10 net to 0. The 1e-06
        // threshold drops zero-net groups as well as floating-point residue. ToList ends the
        // database query before the per-container grouping. A material split over lots, such as A
        // at 5 and 3 plus B at 2, gives MalzemeSayisi 2 and AnaBirimMiktari 10.
        var ham = sorgu.Select(x => new
        {
            KoliPaletId = palet ? x.PaletId : x.KoliId,
            MalzemeId = x.MalzemeId,
            VaryantId = x.VaryantId,
            SeriLotId = x.SeriLotId,
            IzlemeNumarasi = x.IzlemeNumarasi,
            ERPStokYeriId = x.ERPStokYeriId,
            SELNOTIAStokYeriId = x.SELNOTIAStokYeriId,
            IsaretliMiktar = x.Tur == MalzemeIzlemeHareketiTuru.Cikis ? -x.AnaBirimMiktari : x.AnaBirimMiktari
        })
        .GroupBy(x => new
        {
            x.KoliPaletId,
            x.MalzemeId,
            x.VaryantId,
            x.SeriLotId,
            x.IzlemeNumarasi,
            x.ERPStokYeriId,
            x.SELNOTIAStokYeriId
        })
        .Select(grp => new
        {
            KoliPaletId = grp.Key.KoliPaletId,
            MalzemeId = grp.Key.MalzemeId,
            AnaBirimMiktari = grp.Sum(x => x.IsaretliMiktar)
        })
        .ToList()
        .Where(x => x.AnaBirimMiktari > 1e-06)
        .GroupBy(x => x.KoliPaletId.Value)
        .Select(grp => new IcerikliKoliPalet
        {
            Id = grp.Key,
            MalzemeSayisi = grp.Select(x => x.MalzemeId).Distinct().Count(),
            AnaBirimMiktari = grp.Sum(x => x.AnaBirimMiktari)
        })
        .ToList();

        // With no stocked containers, the lookup query is skipped.
        if (ham.Count == 0) return ham;

        var idler = ham.Select(x => x.Id).ToList();

        // One query fetches details for all ids at once, keyed by Id.
        var sbk = !palet
            ? DbContext.Koli.Where(x => idler.Contains(x.Id))
                                .Select(x => new
                                {
                                    Id = x.Id,
                                    Numara = x.Numara,
                                    CariId = x.CariId,
                                    CariKod = x.CariKod,
                                    CariUnvan = x.CariUnvan
                                }).ToDictionary(x => x.Id)
            : DbContext.Palet.Where(x => idler.Contains(x.Id))
                                 .Select(x => new
                                 {
                                     Id = x.Id,
                                     Numara = x.Numara,
                                     CariId = x.CariId,
                                     CariKod = x.CariKod,
                                     CariUnvan = x.CariUnvan
                                 }).ToDictionary(x => x.Id);

        foreach (var r in ham)
        {
            // An id with no matching row keeps the default values in Numara and the account
            // fields.
            if (sbk.TryGetValue(r.Id, out var k))
            {
                r.Numara = k.Numara;
                r.CariId = k.CariId;
                r.CariKod = k.CariKod;
                r.CariUnvan = k.CariUnvan;
            }
        }
        return ham.OrderBy(x => x.Numara).ToList();
    }
}
