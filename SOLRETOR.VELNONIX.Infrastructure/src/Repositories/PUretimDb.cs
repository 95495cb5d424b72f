/*
 * Reads PURETIM movement rows through the Entity Framework Core context and turns them into
 * completed, shipped, rejected and revised quantities. Work orders are loaded with their
 * production's products. Each product is matched to movements whose KayitId equals its Id. A work
 * order with a nonzero RevizeReferansi also pulls in the movements of the work order that value
 * points to, and those supply the reject and revise totals. Mamul and EkMamul movements are always
 * counted together as one product type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using SOLRETOR.VELNONIX.ApplicationCore.Views;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    /// <summary>
    /// Repository for PURETIM movements; every query goes through the DbContext supplied by the
    /// base Repository and is run with ToList, FirstOrDefault or Any.
    /// </summary>
    public class PUretimDb : Repository<PURETIM>
    {
        public PUretimDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {

        }

        public List<PURETIM> Bul(PUretimFiltre filtre)
        {
            // The filter object builds the query over the PURETIM set, and ToList then runs it
            // against the database.
            return filtre.Uygula(DbContext.PURETIM).ToList();
        }

        public PURETIM IdileBul(int id)
        {
            // Returns null when no row has this Id.
            return DbContext.PURETIM.Where(x => x.Id == id).FirstOrDefault();
        }

        public List<PURETIM> UretimIdIleBul(int uretimId)
        {
            return DbContext.PURETIM.Where(x => x.UretimId == uretimId).ToList();
        }

        public List<PURETIM> IsEmriIdIleBul(int isEmriId)
        {
            return DbContext.PURETIM.Where(x => x.IsEmriId == isEmriId).ToList();
        }

        /// <summary>
        /// Needs three queries for any number of work orders: one for the orders with their
        /// products, one for their own movements and one for the referenced revision orders'
        /// movements. The rest is grouped in memory, giving one result per product of each order's
        /// production.
        /// </summary>
        public List<IsEmriMamulMiktarBilgisi> IsEmirleriTamamlananMiktarBilgisiAl(List<int> isEmriIdleri)
        {
            var isEmirleri = DbContext.IsEmirleri
                .Include(x => x.Uretim.Mamuller)
                .Where(x => isEmriIdleri.Contains(x.Id))
                .ToList();

            var hareketler = DbContext.PURETIM
                .Where(x => isEmriIdleri.Contains(x.IsEmriId) && (x.Tur == ParcaliUretimTur.Mamul || x.Tur == ParcaliUretimTur.EkMamul))
                .ToList();

            // Only positive references are kept, so orders with RevizeReferansi 0 add nothing to
            // the revision query.
            var revizeIsEmirleri = isEmirleri.Where(x => x.RevizeReferansi > 0).Select(x => x.RevizeReferansi).ToList();

           var revizeHareketler = DbContext.PURETIM
                .Where(x => revizeIsEmirleri.Contains(x.IsEmriId) && (x.Tur == ParcaliUretimTur.Mamul || x.Tur == ParcaliUretimTur.EkMamul))
                .ToList();

            var sonuc = new List<IsEmriMamulMiktarBilgisi>();
            foreach (var isEmri in isEmirleri)
            {
                foreach (var mamul in isEmri.Uretim.Mamuller)
                {
                    // Movements are matched on KayitId against the product Id alone, out of the
                    // movements loaded for all requested orders.
                    var ilgiliHareketler = hareketler.Where(x => x.KayitId == mamul.Id);
                    // Revision movements must belong to this order's referenced order and to this
                    // product; orders without a reference get an empty list, so their reject
                    // totals are 0.
                    var revizeHareketleri = isEmri.RevizeReferansi > 0 ? revizeHareketler.Where(x => x.IsEmriId == isEmri.RevizeReferansi && x.KayitId == mamul.Id) : new List<PURETIM>();

                    // A nonzero Islem is cast straight to ParcaliUretimRetTuru, so its numeric
                    // value must match a member of that enum; both movement lists are then
                    // narrowed to that reject type.
                    if (isEmri.Islem != 0)
                    {
                        ParcaliUretimRetTuru isEmriRetTuruKarsiligi = (ParcaliUretimRetTuru)isEmri.Islem;
                        ilgiliHareketler = ilgiliHareketler.Where(x => x.RetTuru == isEmriRetTuruKarsiligi).ToList();
                        revizeHareketleri = revizeHareketleri.Where(x => x.RetTuru == isEmriRetTuruKarsiligi).ToList();
                    }

                    var bilgi = new IsEmriMamulMiktarBilgisi();

                    //Bilgiler
                    bilgi.IsEmriId = isEmri.Id;
                    bilgi.UretimMamulId = mamul.Id;
                    bilgi.MamulERPId = mamul.MamulERPId;
                    bilgi.MamulKodu = mamul.MamulKodu;
                    // For the en-GB and pt-PT regions the English description is used when
                    // present; otherwise the default description is kept.
                    bilgi.MamulAciklamasi = ((RuntimeSettings.region == "en-GB" || RuntimeSettings.region == "pt-PT") && !string.IsNullOrEmpty(mamul.EnAciklama)) ? mamul.EnAciklama  : mamul.MamulAciklamasi;
                    bilgi.BirimSetiId = mamul.BirimSetiId;
                    bilgi.BirimId = mamul.BirimId;
                    bilgi.Birim = mamul.Birim;
                    bilgi.MamulMiktari = mamul.Miktar;

                    //Mamul miktarlar
                    bilgi.TamamlananMiktar = isEmri.Islem == 0 ? ilgiliHareketler.Sum(x => x.Miktar) : ilgiliHareketler.Sum(x => x.RevizeMiktar.GetValueOrDefault());
                    // The completed sum uses Miktar when Islem is 0 and RevizeMiktar otherwise.
                    // The remaining quantity is clamped at zero, e.g. 100 planned and 120
                    // completed gives 0, not -20.
                    bilgi.TamamlanmasiGerekenMiktar = Math.Max(0, bilgi.MamulMiktari - bilgi.TamamlananMiktar);
                    bilgi.SevkEdilenMiktar = ilgiliHareketler.Sum(x => x.SevkEdilenMiktar.GetValueOrDefault());

                    //Ret miktarlar
                    bilgi.RetEdilenMiktar = revizeHareketleri.Sum(x => x.RetMiktar.GetValueOrDefault());
                    bilgi.RevizeEdilenMiktar = revizeHareketleri.Sum(x => x.RevizeMiktar.GetValueOrDefault());
                    // Outstanding revision is rejected minus revised, clamped at zero: 10 rejected
                    // and 4 revised gives 6, 10 and 12 gives 0.
                    bilgi.RevizeEdilmesiGerekenMiktar = Math.Max(0, bilgi.RetEdilenMiktar - bilgi.RevizeEdilenMiktar);

                    sonuc.Add(bilgi);
                }
            }

            return sonuc;
        }


        /// <summary>
        /// Computes the same figures as the batch method for one order and one product. A missing
        /// order or product makes the later member access throw a NullReferenceException.
        /// </summary>
        public IsEmriMamulMiktarBilgisi IsEmriMamulMiktarBilgisiAl(int isEmriId, int mamulId)
        {
            var isEmri = DbContext.IsEmirleri.Include(x => x.Uretim.Mamuller).FirstOrDefault(x => x.Id == isEmriId);

            var mamul = isEmri.Uretim.Mamuller.FirstOrDefault(x => x.Id == mamulId);

            //Is emri verilerinin tekrar hesaplanmasi gereken senaryolar:
            //    --Mamul sevk edildi
            //    --Mamullerde red oldu
            var hareketler = DbContext.PURETIM
                .Where(x => x.IsEmriId == isEmriId && (x.Tur == ParcaliUretimTur.Mamul || x.Tur == ParcaliUretimTur.EkMamul) && x.KayitId == mamulId)
                .ToList();

            var revizeHareketler = new List<PURETIM>();
            // The reference is checked with != 0, and the Islem reject-type filter here narrows
            // only the revision movements, not the order's own movements.
            if (isEmri.RevizeReferansi != 0)
            {
                revizeHareketler = DbContext.PURETIM.Where(x => x.IsEmriId == isEmri.RevizeReferansi && (x.Tur == ParcaliUretimTur.Mamul || x.Tur == ParcaliUretimTur.EkMamul) && x.KayitId == mamulId).ToList();

                if (isEmri.Islem != 0)
                {
                    ParcaliUretimRetTuru isEmriRetTuruKarsiligi = (ParcaliUretimRetTuru)isEmri.Islem;
                    revizeHareketler = revizeHareketler.Where(x => x.RetTuru == isEmriRetTuruKarsiligi).ToList();
                }
            }

            var bilgi = new IsEmriMamulMiktarBilgisi();

            //Bilgiler
            bilgi.IsEmriId = isEmriId;
            bilgi.UretimMamulId = mamul.Id;
            bilgi.MamulERPId = mamul.MamulERPId;
            bilgi.MamulKodu = mamul.MamulKodu;
            bilgi.MamulAciklamasi = ((RuntimeSettings.region == "en-GB" || RuntimeSettings.region == "pt-PT") && !string.IsNullOrEmpty(mamul.EnAciklama)) ? mamul.EnAciklama : mamul.MamulAciklamasi;
            bilgi.BirimSetiId = mamul.BirimSetiId;
            bilgi.BirimId = mamul.BirimId;
            bilgi.Birim = mamul.Birim;
            bilgi.MamulMiktari = mamul.Miktar;

            //Mamul miktarlar
            bilgi.TamamlananMiktar = isEmri.Islem == 0 ? hareketler.Sum(x => x.Miktar) : hareketler.Sum(x => x.RevizeMiktar.GetValueOrDefault());
            bilgi.TamamlanmasiGerekenMiktar = Math.Max(0, bilgi.MamulMiktari - bilgi.TamamlananMiktar);
            bilgi.SevkEdilenMiktar = hareketler.Sum(x => x.SevkEdilenMiktar.GetValueOrDefault());

            //Ret miktarlar
            bilgi.RetEdilenMiktar = revizeHareketler.Sum(x => x.RetMiktar.GetValueOrDefault());
            bilgi.RevizeEdilenMiktar = revizeHareketler.Sum(x => x.RevizeMiktar.GetValueOrDefault());
            bilgi.RevizeEdilmesiGerekenMiktar = Math.Max(0, bilgi.RetEdilenMiktar - bilgi.RevizeEdilenMiktar);

            return bilgi;
        }

        /// <summary>
        /// urtRoyId is used as a work order id through IsEmriIdIleBul, which loads all of that
        /// order's movements before filtering in memory.
        /// </summary>
        public double GerceklesenMiktarAl(int urtRoyId, int malzemeId, ParcaliUretimTur tur, bool revizeMiktariMi = false, ParcaliUretimRetTuru retTur = ParcaliUretimRetTuru.RetYok)
        {
            List<PURETIM> hareketler;
            if (tur == ParcaliUretimTur.Mamul || tur == ParcaliUretimTur.EkMamul)
            {
                hareketler = IsEmriIdIleBul(urtRoyId).Where(x => x.KayitId == malzemeId && (x.Tur == ParcaliUretimTur.Mamul || x.Tur == ParcaliUretimTur.EkMamul)).ToList();
            }
            else
            {
                hareketler = IsEmriIdIleBul(urtRoyId).Where(x => x.KayitId == malzemeId && x.Tur == tur).ToList();
            }

            // Mamul veya Operasyon için, revize sekmesinden alınan miktarlar karşılığı
            if (revizeMiktariMi && retTur != ParcaliUretimRetTuru.RetYok)
            {
                hareketler = hareketler.Where(x => x.RetTuru == retTur).ToList();
            }

            if (!revizeMiktariMi)
            {
                return hareketler.Sum(x => x.Miktar);
            }

            // Sum over nullable values skips nulls and gives 0 for an empty list, so
            // GetValueOrDefault only unwraps the result.
            return hareketler.Sum(x => x.RevizeMiktar).GetValueOrDefault();
        }

        /// <summary>
        /// Uretimde mamul, operasyon miktari tamamlandi itemlerinden olusturulan hareketler icin tamamlanan miktarlari,
        /// is emir mamul, operasyon sevk tur itemleri icin sevk edilen miktarlari al.
        /// En dusuk miktari donder.
        /// </summary>
        /// <returns>The uretim tamamlanan miktari al.</returns>
        /// <param name="uretimId">Uretim identifier.</param>
        /// <param name="malzemeId">Malzeme identifier.</param>
        /// <param name="tur">Tur.</param>
        public double UretimTamamlananMiktariAl(int uretimId, int malzemeId, ParcaliUretimTur tur)
        {
            // Works across every work order of a production, not a single order.
            List<PURETIM> hareketler;
            if (tur == ParcaliUretimTur.Mamul || tur == ParcaliUretimTur.EkMamul)
            {
                hareketler = UretimIdIleBul(uretimId).Where(x => x.KayitId == malzemeId && (x.Tur == ParcaliUretimTur.Mamul || x.Tur == ParcaliUretimTur.EkMamul)).ToList();
            }
            else
            {
                hareketler = UretimIdIleBul(uretimId).Where(x => x.KayitId == malzemeId && x.Tur == tur).ToList();
            }

            // Returning early avoids the aggregation steps when the production has no movements of
            // this type.
            if (hareketler.Count == 0)
            {
                return 0;
            }

            // Movements without a rejection count toward completion, and rejected ones are kept
            // apart for the Tadilat total.
            var normallerHareketler = hareketler.Where(x => x.RetTuru == ParcaliUretimRetTuru.RetYok).ToList();
            var retlerHareketler = hareketler.Where(x => x.RetTuru != ParcaliUretimRetTuru.RetYok).ToList();

            // Non-rejected quantities are summed per work order, and the smallest sum is taken:
            // orders summing 50 and 30 give 30. DefaultIfEmpty makes this 0 instead of throwing
            // when only rejected movements exist.
            var tamamlanan = normallerHareketler
                .GroupBy(x => x.IsEmriId)
                .Select(x => new { IsEmriId = x.Key, Miktar = x.Sum(y => y.Miktar) })
                .Select(x => x.Miktar)
                .DefaultIfEmpty(0)
                .Min();

            // Shipment is summed over all matching movements, rejected ones included, wherever
            // SevkTuru is Uretim.
            var sevk = hareketler.Where(x => x.SevkTuru == ParcaliUretimSevkTuru.Uretim).Sum(y => y.Miktar);

            // Only Tadilat rejections count, through their revised quantity.
            var red = retlerHareketler.Where(x => x.RetTuru == ParcaliUretimRetTuru.Tadilat).Sum(y => y.RevizeMiktar).GetValueOrDefault();

            // For product types the result adds the three parts, e.g. 30 + 5 + 2 = 37. Other types
            // return a plain Miktar sum and leave the computed parts unused.
            if (tur == ParcaliUretimTur.Mamul || tur == ParcaliUretimTur.EkMamul)
            {
                return tamamlanan + sevk + red;
            }
            return hareketler.Sum(x => x.Miktar);
        }

        public bool IsEmriMalzemeHareketiVarMi(int uretimId)
        {
            // Any is translated to an existence query, so no rows are loaded.
            return DbContext.PURETIM.Any(x => x.UretimId == uretimId);
        }

        /// <summary>
        /// Reports whether the production has any movement, optionally only of the given type.
        /// Mamul and EkMamul count as the same type, and all of the production's movements are
        /// loaded before the type filter runs.
        /// </summary>
        public bool ParcaliUretimMi(int uretimId, bool turSecilsinMi, ParcaliUretimTur tur = ParcaliUretimTur.Mamul)
        {
            var uretim = new List<PURETIM>();

            if (turSecilsinMi)
            {
                if (tur == ParcaliUretimTur.Mamul || tur == ParcaliUretimTur.EkMamul)
                {
                    uretim = UretimIdIleBul(uretimId).Where(x => x.Tur == ParcaliUretimTur.Mamul || x.Tur == ParcaliUretimTur.EkMamul).ToList();
                }
                else
                {
                    uretim = UretimIdIleBul(uretimId).Where(x => x.Tur == tur).ToList();
                }
            }
            else
            {
                uretim = UretimIdIleBul(uretimId);
            }

            return uretim.Count != 0;
        }
    }
}
