/*
 * Computes the current net contents of a box and/or pallet from tracking movements recorded for
 * one ERP database, firm, period and warehouse. Movements can optionally be excluded when they are
 * tied to a given depot transfer slip or goods-out slip. Signed quantities are summed per
 * material, variant, lot, tracking number and location, and only positive balances are returned.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public partial class MalzemeIzlemeHareketiDb : Repository<MalzemeIzlemeHareketi>
    {
        /// <summary>
        /// Throws unless at least one of koliId or paletId is positive. When both are given, both
        /// filters apply, so only movements matching that box and that pallet count. Exclusion ids
        /// that are null or not positive are ignored.
        /// </summary>
        public List<KoliPaletIcerigi> KoliPaletIceriginiBul(string erpVeritabani, short firmaNo, short donemNo, short ambarNo, int? koliId, int? paletId, int? haricDepoTransferFisiId = null, int? haricMalCikisFisiId = null)
        {
            // Input validation
            if (!(koliId.HasValue && koliId.Value > 0) && !(paletId.HasValue && paletId.Value > 0))
                throw new InvalidOperationException("Koli veya palet bilgisi gereklidir");


            // Every later filter narrows this scope, so results never mix warehouses, periods or
            // firms.
            var query = DbContext.MalzemeIzlemeHareketi
                .Where(x => x.ERPVeritabani == erpVeritabani &&
                        x.FirmaNo == firmaNo &&
                        x.DonemNo == donemNo &&
                        x.AmbarNo == ambarNo);

            // Koli ve/veya Palet filtrelemesi
            if (koliId.HasValue && koliId.Value > 0)
                query = query.Where(x => x.KoliId == koliId.Value);

            // The exclusion filters below keep movements with no linked slip line, because of the
            // explicit null checks. Only movements linked to the given slip are dropped.
            if (paletId.HasValue && paletId.Value > 0)
                query = query.Where(x => x.PaletId == paletId.Value);

            // Depo transferi fişi hariç tutma
            if (haricDepoTransferFisiId.HasValue && haricDepoTransferFisiId.Value > 0)
                query = query.Where(x => x.DepoTransferiFisSatiriSeriLotId == null ||
                    x.DepoTransferiFisSatiriSeriLot.DepoTransferFisSatiri.FisId != haricDepoTransferFisiId.Value);

            // Mal çıkış fişi hariç tutma
            if (haricMalCikisFisiId.HasValue && haricMalCikisFisiId.Value > 0)
                query = query.Where(x => x.MalCikisFisSatiriSeriLotId == null ||
                    x.MalCikisFisSatiriSeriLot.MalCikisFisSatiri.FisId != haricMalCikisFisiId.Value);


            // Outgoing (Cikis) movements are negated and all other types count as positive. For
            // example, +10 in, then Cikis 4 and Cikis 6, nets to 0 and is dropped. Fields outside
            // the group key take Min, or Max for expiry. The first ToList runs the query, and the
            // positive-balance filter then runs in memory.
            return query.Select(x => new
            {
                x.KoliId,
                x.PaletId,
                x.MalzemeId,
                x.VaryantId,
                x.SeriLotId,
                x.SeriLotTuru,
                x.SeriLotKodu,
                x.IzlemeNumarasi,
                x.ERPStokYeriId,
                x.ERPStokYeriKodu,
                x.SELNOTIAStokYeriId,
                x.SonKullanmaTarihi,
                IsaretliMiktar = x.Tur == MalzemeIzlemeHareketiTuru.Cikis ? -x.AnaBirimMiktari : x.AnaBirimMiktari
            })
                .GroupBy
                (x => new
                {
                    x.KoliId,
                    x.PaletId,
                    x.MalzemeId,
                    x.VaryantId,
                    x.SeriLotId,
                    x.IzlemeNumarasi,
                    x.ERPStokYeriId,
                    x.SELNOTIAStokYeriId
                })
                .Select(grp => new KoliPaletIcerigi
                {
                    KoliId = grp.Key.KoliId,
                    PaletId = grp.Key.PaletId,
                    MalzemeId = grp.Key.MalzemeId,
                    VaryantId = grp.Key.VaryantId,
                    SeriLotId = grp.Key.SeriLotId,
                    SeriLotTuru = grp.Min(x => x.SeriLotTuru),
                    SeriLotKodu = grp.Min(x => x.SeriLotKodu),
                    IzlemeNumarasi = grp.Key.IzlemeNumarasi,
                    ERPStokYeriId = grp.Key.ERPStokYeriId,
                    ERPStokYeriKodu = grp.Min(x => x.ERPStokYeriKodu),
                    SELNOTIAStokYeriId = grp.Key.SELNOTIAStokYeriId,
                    SonKullanmaTarihi = grp.Max(x => x.SonKullanmaTarihi),
                    AnaBirimMiktari = grp.Sum(x => x.IsaretliMiktar)
                })
                .ToList()
                .Where(x => x.AnaBirimMiktari > 0).ToList();
        }
       
    }
}
