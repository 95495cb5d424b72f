/*
 * Reconciles a production record's planned quantities with its recorded material movements and
 * works out what can be shipped from it. Every read and write goes through one unit of work.
 * MalzemelerinGirisCikisMiktariIlePlanlamaMiktariFarklariniAl builds readable difference messages.
 * UretimdenGirisCikisEsitlikDurumunuGuncelle turns those messages into a stored status and saves
 * it. The two reporting methods load their data once per call and then compute per product through
 * private static helpers that take the already loaded lists.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class IsEmriMalzemeHareketiService
    {
        /// <summary>
        /// Shared unit of work. Each method reads repositories and system settings from it, and the
        /// status update also saves through it.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;

        public IsEmriMalzemeHareketiService(VELNONIXUnitOfWork velnonix)
        {
            _velnonix = velnonix;
        }

        /// <summary>
        /// Returns one Turkish message per mismatch. An empty list means everything matched.
        /// Products compare planned with completed quantity. Only material-type consumption lines
        /// are checked. Stock outputs, which cover both Sarf and Tuketim kinds, are compared with
        /// Miktar, and waste movements with FireMiktari. Example: planned 10 with outputs of 4 and
        /// 5 gives actual 9, which is reported with a difference of 1 unless the two values count
        /// as equal at the configured decimal places.
        /// </summary>
        public List<String> MalzemelerinGirisCikisMiktariIlePlanlamaMiktariFarklariniAl(int uretimId)
        {
            var sonuc = new List<String>();
            // Products and consumption lines are compared at separate precision settings taken
            // from the system settings.
            var mamulMiktarHaneSayisi = _velnonix.SistemAyarlari.MiktarHaneSayisiMamul;
            var sarfMiktarHaneSayisi = _velnonix.SistemAyarlari.MiktarHaneSayisiSarf;
            var uretim = _velnonix.UretimDb.IdIleBul(uretimId);

            foreach (var mamul in uretim.Mamuller)
            {
                if (!mamul.Miktar.YaklasikEsitMi(mamul.TamamlananMiktar, mamulMiktarHaneSayisi))
                {
                    sonuc.Add($"'{mamul.MamulKodu}' kodlu mamul planlanan miktarı {mamul.Miktar}, gerçekleşen miktar {mamul.TamamlananMiktar}, fark {Math.Abs(mamul.Miktar - mamul.TamamlananMiktar)}");
                }
            }

            var hareketler = _velnonix.IsEmriMalzemeHareketiDb.UretimIdIleBul(uretimId);
            var stokCikislar = hareketler.Where(x => x.Tur == ParcaliUretimTur.Sarf || x.Tur == ParcaliUretimTur.Tuketim).ToList();
            var fireler = hareketler.Where(x => x.Tur == ParcaliUretimTur.Fire).ToList();

            foreach (var sarf in uretim.Sarflar)
            {
                if (sarf.Tur == SarfTuru.Malzeme)
                {
                    // A consumption line with no matching output movement is not compared at all,
                    // so it produces no message even when its planned quantity is non-zero.
                    if (stokCikislar.Any(x => x.KayitId == sarf.Id))
                    {
                        var gerceklesen = stokCikislar.Where(x => x.KayitId == sarf.Id).Sum(x => x.Miktar);
                        if (!sarf.Miktar.YaklasikEsitMi(gerceklesen, sarfMiktarHaneSayisi))
                            sonuc.Add($"'{sarf.SarfKodu}' kodlu sarf planlanan miktarı {sarf.Miktar}, gerçekleşen miktar {gerceklesen}, fark {Math.Abs(sarf.Miktar - gerceklesen)}");
                    }
                    if (fireler.Any(x => x.KayitId == sarf.Id))
                    {
                        var gerceklesen = fireler.Where(x => x.KayitId == sarf.Id).Sum(x => x.Miktar);
                        if (!sarf.FireMiktari.YaklasikEsitMi(gerceklesen, sarfMiktarHaneSayisi))
                            sonuc.Add($"'{sarf.SarfKodu}' kodlu fire planlanan miktarı {sarf.FireMiktari}, gerçekleşen miktar {gerceklesen}, fark {Math.Abs(sarf.FireMiktari - gerceklesen)}");
                    }
                }
            }
            return sonuc;
        }

        /// <summary>
        /// Stores MiktarYok when the record has no movements. Otherwise it stores MiktarFarkli if
        /// any difference message exists, or MiktarEsit if none does. A non-positive id or a
        /// missing record returns early without saving.
        /// </summary>
        public void UretimdenGirisCikisEsitlikDurumunuGuncelle(int uretimId)
        {
            if (uretimId <= 0) return;
            var uretim = _velnonix.UretimDb.IdIleBul(uretimId);
            if (uretim == null) return;

            var durum = UretimdenGirisCikisEsitlikDurumu.MiktarYok;
            if (_velnonix.IsEmriMalzemeHareketiDb.IsEmriMalzemeHareketiVarMi(uretimId))
            {
                durum = MalzemelerinGirisCikisMiktariIlePlanlamaMiktariFarklariniAl(uretimId).Any()
                   ? UretimdenGirisCikisEsitlikDurumu.MiktarFarkli
                   : UretimdenGirisCikisEsitlikDurumu.MiktarEsit;
            }
            // The record is marked as updated and then saved. Without SaveChanges the new status
            // would stay only in memory.
            uretim.UretimdenGirisCikisEsitlikDurumu = durum;
            _velnonix.UretimDb.Guncelle(uretim);
            _velnonix.SaveChanges();
        }

        /// <summary>
        /// Builds the next acceptance tracking number by appending a three-digit sequence to the
        /// production's tracking number. The sequence is read from the last three characters of the
        /// last movement, in the order the repository returns them. Example: if the last number
        /// ends in "012", this returns "&lt;tracking no&gt;-013". If there are no movements or the
        /// last number is empty, it returns "-001".
        /// </summary>
        public String UretimdenGirisKabulIzlemeNoAta(int uretimId)
        {
            var uretimIzlemeNo = _velnonix.UretimDb.IdIleBul(uretimId).UretimIzlemeNo;
            var sonKayit = _velnonix.IsEmriMalzemeHareketiDb.UretimIdIleBul(uretimId).LastOrDefault();

            var sonSira = ((sonKayit == null) || (sonKayit.KabulIzlemeNo == ""))
                ? 0
                : int.Parse(sonKayit.KabulIzlemeNo.Substring(sonKayit.KabulIzlemeNo.Length - 3));

            return uretimIzlemeNo + "-" + (sonSira + 1).ToString("000");
        }

        /// <summary>
        /// Throws when the filter or its production id is null or the id is not positive. It
        /// returns one row per product of the production.
        /// </summary>
        public List<UretimdenGirisSevkedilebilirMamulViewModel> SevkEdilebilirMamulleriAl(UretimSevkFiltre parametreler)
        {
            if (parametreler?.UretimId is null or <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(parametreler));
            }

            var uretimId = parametreler.UretimId.Value;
            var uretim = _velnonix.UretimDb.IdIleBul(uretimId);
            var mamuller = _velnonix.UretimMamulDb.UretimIdIleBul(uretimId);
            var isEmirleri = _velnonix.IsEmriDb.UretimIdIleBul(uretimId);
            var hareketler = _velnonix.IsEmriMalzemeHareketiDb.UretimIdIleBul(uretimId);
            // Only slip lines of the partial production-entry kind count as shipped.
            var fisSatirlari = _velnonix.UretimFisSatirDb.UretimIdIleBul(uretimId).Where(x => x.UretimFisTur == UretimFisTur.UretimdenGirisParcali).ToList();

            return mamuller.Select(mamul =>
            {
                // Slip lines point to the product through UretimHareketId.
                var ilgiliFisSatirlari = fisSatirlari.Where(x => x.UretimHareketId == mamul.Id).ToList();
                var sevkEdilenMiktar = ilgiliFisSatirlari.Sum(x => x.Miktar);
                // Lines with an ERP slip id of 0 have not been posted to the ERP yet, so they are
                // reported separately while still counting as shipped.
                var sevkIslenmemisMiktar = ilgiliFisSatirlari.Where(x => x.ErpFisId == 0).Sum(x => x.Miktar);

                var sevkEdilebilirMiktar = SevkEdilebilirMiktarHesapla(mamul.Id, isEmirleri, hareketler);
                // Example: planned 100, shipped 30 and shippable 20 gives a produced quantity of
                // 50 and a remaining quantity of 70.
                return new UretimdenGirisSevkedilebilirMamulViewModel
                {
                    UretimId = uretimId,
                    UretimNo = uretim.UretimNo,
                    BelgeNo = uretim.BelgeNo,
                    MamulId = mamul.Id,
                    MalzemeId = mamul.MamulERPId,
                    MalzemeKodu = mamul.MamulKodu,
                    MalzemeAciklamasi = mamul.MamulAciklamasi,
                    MalzemeAciklamasi2 = mamul.MamulAciklamasi2,
                    MalzemeAciklamasi3 = mamul.MamulAciklamasi3,
                    Birim = mamul.Birim,
                    Miktar = mamul.Miktar,
                    UretilenMiktar = sevkEdilenMiktar + sevkEdilebilirMiktar,
                    KalanMiktar = mamul.Miktar - sevkEdilenMiktar,
                    SevkEdilenMiktar = sevkEdilenMiktar,
                    SevkIslenmemisMiktar = sevkIslenmemisMiktar,
                    SevkEdilebilirMiktar = sevkEdilebilirMiktar
                };
            }).ToList();
        }

        /// <summary>
        /// For each work order, sums the unshipped quantity (Miktar minus shipped, with null
        /// treated as 0) of this product's movements at that order's operation, station and
        /// sequence. The minimum across orders is returned, because the slowest step limits what
        /// can ship. Example: 40, 25 and 30 give 25. A work order with no movements contributes 0
        /// and pulls the result to 0. With no work orders the result is 0.
        /// </summary>
        private static double SevkEdilebilirMiktarHesapla(int mamulId, List<IsEmri> isEmirleri, List<IsEmriMalzemeHareketi> hareketler)
            => isEmirleri.Any()
                ? isEmirleri.Select(isEmri => hareketler
                                                .Where(x => x.KayitId == mamulId && x.OperasyonId == isEmri.OperasyonId && x.IstasyonId == isEmri.IstasyonId && x.OperasyonSirasi == isEmri.OperasyonSirasi)
                                                .Sum(x => x.Miktar - x.SevkEdilenMiktar.GetValueOrDefault())
                                   ).ToList().Min()
                : 0;

        /// <summary>
        /// Throws on a non-positive id. It produces one row for every pair of product and
        /// new-production work order. Revision work orders do not get rows, but they still feed the
        /// revision total.
        /// </summary>
        public List<UretimdenGirisOperasyonToplamViewModel> UretimOperasyonToplamlariniAl(int uretimId)
        {
            if (uretimId <= 0)
                throw new ArgumentOutOfRangeException(nameof(uretimId));

            var mamuller = _velnonix.UretimMamulDb.UretimIdIleBul(uretimId);
            var tumIsEmirleri = _velnonix.IsEmriDb.UretimIdIleBul(uretimId);
            var isEmirleri = tumIsEmirleri.Where(x => x.Islem == IsEmriIslemTuru.YeniUretim).ToList();
            var hareketler = _velnonix.IsEmriMalzemeHareketiDb.UretimIdIleBul(uretimId);

            var toplamlar = new List<UretimdenGirisOperasyonToplamViewModel>();

            foreach (var mamul in mamuller)
            {
                // The revision total depends only on the product, so it is computed once here and
                // repeated on each of that product's rows.
                var gerceklesenToplamRevizeMiktar = GerceklesenToplamRevizeMiktarHesapla(mamul.Id, tumIsEmirleri, hareketler);

                foreach (var isEmri in isEmirleri)
                {
                    var tur = mamul.Tur;

                    // The product type is cast to ParcaliUretimTur by its numeric value.
                    // GerceklesenMiktar is read through a separate repository call for each row,
                    // counting movements without rejects.
                    toplamlar.Add(new UretimdenGirisOperasyonToplamViewModel
                    {
                        MamulId = mamul.Id,
                        MamulKod = mamul.MamulKodu,
                        MamulAciklama = mamul.MamulAciklamasi,
                        MamulAciklama2 = mamul.MamulAciklamasi2,
                        MamulAciklama3 = mamul.MamulAciklamasi3,
                        Birim = mamul.Birim,
                        Miktar = mamul.Miktar,
                        URTROYId = isEmri.Id,
                        RotaId = isEmri.RotaId,
                        RotaNo = isEmri.RotaNo,
                        Rota = isEmri.RotaAdi,
                        OperasyonSira = isEmri.OperasyonSirasi,
                        OperasyonId = isEmri.OperasyonId,
                        OperasyonNo = isEmri.OperasyonNo,
                        Operasyon = isEmri.OperasyonAdi,
                        IstasyonId = isEmri.IstasyonId,
                        IstasyonNo = isEmri.IstasyonNo,
                        Istasyon = isEmri.IstasyonAdi,
                        GerceklesenMiktar = _velnonix.IsEmriMalzemeHareketiDb.GerceklesenMiktarAl(isEmri.Id, mamul.Id, (ParcaliUretimTur)tur, false, ParcaliUretimRetTuru.RetYok),
                        GerceklesenToplamRevizeMiktar = gerceklesenToplamRevizeMiktar
                    });
                }
            }
            return toplamlar;
        }

        /// <summary>
        /// Uses only revision rework orders, grouped by the reference they revise. Within a group,
        /// each order's RevizeMiktar for this product is summed, with null treated as 0. The
        /// smallest order total in the group is taken, and these minima are added across groups.
        /// Example: group A with order totals 5 and 3 gives 3, and group B with 4 gives 4, for a
        /// total of 7. With no revision orders the result is 0.
        /// </summary>
        private static double GerceklesenToplamRevizeMiktarHesapla(int mamulId, List<IsEmri> tumIsEmirleri, List<IsEmriMalzemeHareketi> hareketler)
        {
            var gerceklesenler = tumIsEmirleri.Where(x => x.Islem == IsEmriIslemTuru.RevizeTekrarUretim).ToList();

            return gerceklesenler.Any()
                ? gerceklesenler
                    .GroupBy(x => x.RevizeReferansi)
                    .Sum(grup => grup
                        .Select(isEmri => hareketler
                                            .Where(h =>
                                                        h.IsEmriId == isEmri.Id &&
                                                        h.KayitId == mamulId)
                                            .Sum(h => h.RevizeMiktar.GetValueOrDefault())
                             )
                        .DefaultIfEmpty(0)
                        .Min()
                     )
                : 0;
        }
    }
}
