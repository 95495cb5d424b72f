/*
 * Reads stored work-order material movements and turns them into per-product and per-consumable
 * quantity summaries for work orders. The simple lookups query the movement set directly by id,
 * production, work order or shift. The summary methods load work orders with their production
 * lines, fetch the matching movements, and sum quantities in memory. IsEmriMamulMiktarBilgisiAl
 * reuses the batch summary for a single order, and GerceklesenMiktarAl builds on IsEmriIdIleBul.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class IsEmriMalzemeHareketiDb : Repository<IsEmriMalzemeHareketi>
    {
        public IsEmriMalzemeHareketiDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        /// <summary>
        /// Applies the filter's own query logic to the full movement set and materializes the
        /// result.
        /// </summary>
        public List<IsEmriMalzemeHareketi> Bul(IsEmriMalzemeHareketiFiltre filtre)
        {
            return filtre.Uygula(DbContext.IsEmriMalzemeHareketleri).ToList();
        }

        /// <summary>
        /// Returns null when no movement has the given id.
        /// </summary>
        public IsEmriMalzemeHareketi IdIleBul(int id)
        {
            return DbContext.IsEmriMalzemeHareketleri
                .Where(x => x.Id == id)
                .FirstOrDefault();
        }

        /// <summary>
        /// A movement is counted only when both the shift id and the shift type match.
        /// </summary>
        public int VardiyaSevkSayisi(VardiyaTuru tur, int vardiyaId)
        {
            return DbContext.IsEmriMalzemeHareketleri
                .Count(x => x.VardiyaId == vardiyaId && x.VardiyaTuru == tur);
        }

        public List<IsEmriMalzemeHareketi> UretimIdIleBul(int uretimId)
        {
            return DbContext.IsEmriMalzemeHareketleri.Where(x => x.UretimId == uretimId).ToList();
        }

        public List<IsEmriMalzemeHareketi> IsEmriIdIleBul(int isEmriId)
        {
            return DbContext.IsEmriMalzemeHareketleri.Where(x => x.IsEmriId == isEmriId).ToList();
        }

        /// <summary>
        /// Builds one summary per work order and production product line, combining the order's own
        /// movements with those of the order it revises.
        /// </summary>
        public List<IsEmriMamulMiktarBilgisi> IsEmirleriTamamlananMiktarBilgisiAl(List<int> isEmriIdleri)
        {
            // Each order is loaded with its production and products because the loops read them.
            // Ids missing from the database are simply absent, and an empty id list yields an
            // empty result.
            List<IsEmri> isEmirleri = DbContext.IsEmirleri
                .Include(x => x.Uretim.Mamuller)
                .Where(x => isEmriIdleri.Contains(x.Id))
                .ToList();

            // Movements for all requested orders come from one query, limited to main and
            // additional product rows, and are then filtered per product in memory.
            List<IsEmriMalzemeHareketi> hareketler = DbContext.IsEmriMalzemeHareketleri
                .Where(x => isEmriIdleri.Contains(x.IsEmriId) && (x.Tur == ParcaliUretimTur.Mamul || x.Tur == ParcaliUretimTur.EkMamul))
                .ToList();

            // A positive RevizeReferansi is read as the id of another work order whose movements
            // supply the revision figures; zero or less means there is none.
            List<int> revizeIsEmriIdleri = isEmirleri.Where(x => x.RevizeReferansi > 0).Select(x => x.RevizeReferansi).ToList();

            List<IsEmriMalzemeHareketi> revizeHareketler = DbContext.IsEmriMalzemeHareketleri
                .Where(x => revizeIsEmriIdleri.Contains(x.IsEmriId) && (x.Tur == ParcaliUretimTur.Mamul || x.Tur == ParcaliUretimTur.EkMamul))
                .ToList();

            List<IsEmriMamulMiktarBilgisi> MamulMiktarBilgisi = new List<IsEmriMamulMiktarBilgisi>();

            foreach (var isEmri in isEmirleri)
            {
                foreach (var mamul in isEmri.Uretim.Mamuller)
                {
                    // KayitId is matched against the production product line id, not against its
                    // ERP id.
                    var gerceklesenHareketler = hareketler.Where(x => x.IsEmriId == isEmri.Id && x.KayitId == mamul.Id);

                    IEnumerable<IsEmriMalzemeHareketi> gerceklesenRevizeHareketler;

                    if (isEmri.RevizeReferansi > 0)
                    {
                        gerceklesenRevizeHareketler = revizeHareketler.Where(x => x.IsEmriId == isEmri.RevizeReferansi && x.KayitId == mamul.Id);
                    }
                    else
                    {
                        gerceklesenRevizeHareketler = new List<IsEmriMalzemeHareketi>();
                    }

                    // For any operation other than new production, only revision movements count.
                    // Each must have a reject type with the same integer value as the order's
                    // operation, and this applies to the completed, rejected and revised totals.
                    if (isEmri.Islem != IsEmriIslemTuru.YeniUretim)
                    {
                        var isEmriRetTuruKarsiligi = ((ParcaliUretimRetTuru)(int)isEmri.Islem);

                        gerceklesenRevizeHareketler = gerceklesenRevizeHareketler.Where(x => x.RetTuru == isEmriRetTuruKarsiligi).ToList();
                    }

                    // New production takes the completed amount from the order's own moved
                    // quantities, while other operations use the revised amount from the
                    // referenced order. The shipped amount always comes from the order's own
                    // movements.
                    var miktarBilgisi = new IsEmriMamulMiktarBilgisi
                    {
                        IsEmriId = isEmri.Id,
                        UretimMamulId = mamul.Id,
                        MamulERPId = mamul.MamulERPId,
                        MamulKodu = mamul.MamulKodu,
                        MamulAciklamasi = mamul.MamulAciklamasi,
                        BirimSetiId = mamul.BirimSetiId,
                        BirimId = mamul.BirimId,
                        Birim = mamul.Birim,
                        MamulMiktari = mamul.Miktar,
                        TamamlananMiktar = isEmri.Islem == IsEmriIslemTuru.YeniUretim ? gerceklesenHareketler.Sum(x => x.Miktar) : gerceklesenRevizeHareketler.Sum(x => x.RevizeMiktar.GetValueOrDefault()),
                        SevkEdilenMiktar = gerceklesenHareketler.Sum(x => x.SevkEdilenMiktar.GetValueOrDefault()),
                        RetEdilenMiktar = gerceklesenRevizeHareketler.Sum(x => x.RetMiktar.GetValueOrDefault()),
                        RevizeEdilenMiktar = gerceklesenRevizeHareketler.Sum(x => x.RevizeMiktar.GetValueOrDefault()),
                    };

                    //Negatif muhasebe stok miktarları için önlemler
                    miktarBilgisi.TamamlanmasiGerekenMiktar = Math.Max(0, miktarBilgisi.MamulMiktari - miktarBilgisi.TamamlananMiktar);

                    // Clamped at zero like the remaining amount above. With 10 rejected and 4
                    // revised the result is 6; with 4 rejected and 10 revised it is 0. Likewise,
                    // ordering 100 and completing 120 leaves 0 to complete.
                    miktarBilgisi.RevizeEdilmesiGerekenMiktar = Math.Max(0, miktarBilgisi.RetEdilenMiktar - miktarBilgisi.RevizeEdilenMiktar);

                    MamulMiktarBilgisi.Add(miktarBilgisi);
                }
            }

            return MamulMiktarBilgisi;
        }

        public IsEmriMamulMiktarBilgisi IsEmriMamulMiktarBilgisiAl(int isEmriId, int uretimMamulId)
        {
            // Runs the batch summary for one order and picks the line for the given production
            // product. Returns null when the order or the line is not found.
            return IsEmirleriTamamlananMiktarBilgisiAl(new List<int> { isEmriId }).FirstOrDefault(x => x.UretimMamulId == uretimMamulId);
        }

        public IsEmriSarfMiktarBilgisi IsEmriSarfMiktarBilgisiAl(int isEmriId, ParcaliUretimTur tur, int uretimSarfId)
        {
            // Loads the order with its production consumables, then takes the consumable line with
            // the given id.
            var uretimSarf = DbContext.IsEmirleri
                .Include(x => x.Uretim.Sarflar)
                .FirstOrDefault(x => x.Id == isEmriId)
                .Uretim.Sarflar
                .FirstOrDefault(x => x.Id == uretimSarfId);

            // The completed amount sums Miktar over movements for this order, consumable line and
            // exact type. No revision or reject filtering applies here.
            var gerceklesenSevkler = DbContext.IsEmriMalzemeHareketleri.Where(x => x.IsEmriId == isEmriId && x.Tur == tur && x.KayitId == uretimSarfId).ToList();

            return new IsEmriSarfMiktarBilgisi
            {
                IsEmriId = isEmriId,
                UretimSarfId = uretimSarf.Id,
                Tur = tur,
                SarfId = uretimSarf.SarfERPId,
                SarfKodu = uretimSarf.SarfKodu,
                SarfAciklamasi = uretimSarf.SarfAciklamasi,
                BirimSetiId = uretimSarf.BirimSetiId,
                BirimId = uretimSarf.BirimId,
                Birim = uretimSarf.Birim,
                SarfMiktari = uretimSarf.Miktar,
                TamamlananMiktar = gerceklesenSevkler.Sum(x => x.Miktar)
            };
        }

        /// <summary>
        /// Sums the realized quantity for one record of a work order. Main and additional product
        /// types are merged, so asking for either returns both together, while other types must
        /// match exactly.
        /// </summary>
        public double GerceklesenMiktarAl(int isEmriId, int kayitId, ParcaliUretimTur tur, bool revizeMiktariMi = false, ParcaliUretimRetTuru retTur = ParcaliUretimRetTuru.RetYok)
        {
            List<IsEmriMalzemeHareketi> hareketler;

            if (tur == ParcaliUretimTur.Mamul || tur == ParcaliUretimTur.EkMamul)
            {
                hareketler = IsEmriIdIleBul(isEmriId)
                    .Where(x => x.KayitId == kayitId && (x.Tur == ParcaliUretimTur.Mamul || x.Tur == ParcaliUretimTur.EkMamul)).ToList();
            }
            else
            {
                hareketler = IsEmriIdIleBul(isEmriId)
                    .Where(x => x.KayitId == kayitId && x.Tur == tur).ToList();
            }

            // The reject-type filter applies only when revision amounts are requested and a reject
            // type other than RetYok is given; otherwise every matched row counts.
            if (revizeMiktariMi && retTur != ParcaliUretimRetTuru.RetYok)
            {
                hareketler = hareketler.Where(x => x.RetTuru == retTur).ToList();
            }

            // Sum skips null revised amounts, and an empty set yields 0 in both branches.
            return revizeMiktariMi == false ? hareketler.Sum(x => x.Miktar) : hareketler.Sum(x => x.RevizeMiktar).GetValueOrDefault();
        }

        /// <summary>
        /// True when any movement exists for the production. The overloads below narrow this check
        /// to one type, or to the main and additional product group.
        /// </summary>
        public bool IsEmriMalzemeHareketiVarMi(int uretimId)
        {
            return DbContext.IsEmriMalzemeHareketleri.Any(x => x.UretimId == uretimId);
        }

        public bool IsEmriMalzemeHareketiVarMi(int uretimId, ParcaliUretimTur tur)
        {
            return DbContext.IsEmriMalzemeHareketleri.Any(x => x.UretimId == uretimId && x.Tur == tur);
        }

        public bool IsEmriMamulVeyaEkMamulMalzemeHareketiVarMi(int uretimId)
        {
            return DbContext.IsEmriMalzemeHareketleri.Any(x => x.UretimId == uretimId && (x.Tur == ParcaliUretimTur.Mamul || x.Tur == ParcaliUretimTur.EkMamul));
        }
    }
}
