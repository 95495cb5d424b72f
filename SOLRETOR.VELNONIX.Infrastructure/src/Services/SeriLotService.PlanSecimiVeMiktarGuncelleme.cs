/*
 * Builds serial/lot rows for consumption and scrap, lists the planned lots that can still be
 * picked for a production slip, and turns lot quantities into per-line production totals. The
 * three list methods query planned lots of one record type and pass them to a shared builder,
 * which nets them against realized production lots and lots already bound on screen. The quantity
 * update first chooses, per record type and movement, either realized or planned lots, then sums
 * them per product or consumption line. A slip line quantity change is saved first and then spread
 * over its partial work-order material movements.
 */
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.VELNONIX.IO;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public partial class SeriLotService
    {
        /// <summary>
        /// The flag picks the row type: a planned row starts with KalanMiktar equal to the given
        /// quantity, while a realized row also records the slip ids, the consumption id as a string
        /// HareketId, and the quantity again in SNMIKTAR. The slip ids are ignored for planned
        /// rows.
        /// </summary>
        private static ISeriLotSatiri SarfVeyaFireSeriLotSatiriOlustur(bool planlanan, int uretimId, UretimSeriLotKayitTuru kayitTuru, UretimSeriLotEkraniSarfSatiri uretimSarf, SeriLotGirisHareketiSecListItemDTO hareket, double miktar, int? uretimFisId, int? uretimFisSatiriId)
        {
            if (planlanan)
            {
                return new SeriLotPlanlanan
                {
                    UretimId = uretimId,
                    KayitTuru = kayitTuru,
                    UretimSarfId = uretimSarf.Id,
                    MalzemeId = uretimSarf.SarfERPId,
                    SeriLotTuru = hareket.SeriLotTuru,
                    SeriLotId = hareket.SeriLotId,
                    SeriLotKodu = hareket.SeriLotKodu,
                    SeriLotAciklamasi = hareket.SeriLotAciklamasi,
                    BirimId = uretimSarf.BirimId,
                    SonKullanmaTarihi = hareket.SonKullanmaTarihi,
                    Miktar = miktar,
                    KalanMiktar = miktar,
                    KaynakSeriLotHareketiId = hareket.SeriLotHareketiId,
                    KaynakStokFisSatiriId = hareket.GirisFisSatiriId,
                    AmbarNo = uretimSarf.AmbarNo,
                };
            }
            else
            {
                return new UretimSeriLot
                {
                    UretimId = uretimId,
                    KayitTuru = kayitTuru,
                    HareketId = uretimSarf.Id.ToString(),
                    UretimSarfId = uretimSarf.Id,
                    UretimFisId = uretimFisId,
                    UretimFisSatiriId = uretimFisSatiriId,
                    MalzemeId = uretimSarf.SarfERPId,
                    SeriLotTuru = hareket.SeriLotTuru,
                    SeriLotId = hareket.SeriLotId,
                    SeriLotKodu = hareket.SeriLotKodu,
                    SeriLotAciklamasi = hareket.SeriLotAciklamasi,
                    BirimId = uretimSarf.BirimId,
                    SonKullanmaTarihi = hareket.SonKullanmaTarihi,
                    Miktar = miktar,
                    SNMIKTAR = miktar,
                    KaynakSeriLotHareketiId = hareket.SeriLotHareketiId,
                    KaynakStokFisSatiriId = hareket.GirisFisSatiriId,
                    AmbarNo = uretimSarf.AmbarNo,
                };
            }
        }

        /// <summary>
        /// Loads the product-type plans of one product line, with the production and product line
        /// included, so the unit text can be read from the product line.
        /// </summary>
        public List<UretimPlanlamaSeriLotSecimListItemDto> UretimMamulPlanlamaSeriLotSecimListesiAl(short firmaNo, short donemNo, UretimMamulPlanlamaSeriLotSecimListesiAlParametreler parametreler)
        {
            var planlar = _velnonix.SeriLotPlanlananDb.Bul(firmaNo, donemNo, new SeriLotPlanlananFiltre()
            {
                KayitTuru = UretimSeriLotKayitTuru.Mamul,
                UretimMamulId = parametreler.UretimMamulId,
                UretimiDahilEt = true,
                UretimMamuluDahilEt = true,
            });

            return PlanSecimListesiOlustur(firmaNo, donemNo, planlar, x => x.UretimMamul?.Birim ?? string.Empty, parametreler.UretimFisId, parametreler.UretimSeriLotlar);
        }

        /// <summary>
        /// Same as the product list, but for consumption plans keyed by the consumption line, whose
        /// unit text comes from that line.
        /// </summary>
        public List<UretimPlanlamaSeriLotSecimListItemDto> UretimSarfPlanlamaSeriLotSecimListesiAl(short firmaNo, short donemNo, UretimSarfPlanlamaSeriLotSecimListesiAlParametreler parametreler)
        {
            var planlar = _velnonix.SeriLotPlanlananDb.Bul(firmaNo, donemNo, new SeriLotPlanlananFiltre()
            {
                KayitTuru = UretimSeriLotKayitTuru.Sarf,
                UretimSarfId = parametreler.UretimSarfId,
                UretimiDahilEt = true,
                UretimSarfiDahilEt = true,
            });

            return PlanSecimListesiOlustur(firmaNo, donemNo, planlar, x => x.UretimSarf?.Birim ?? string.Empty, parametreler.UretimFisId, parametreler.UretimSeriLotlar);
        }

        /// <summary>
        /// Matches the consumption list but filters on the scrap record type.
        /// </summary>
        public List<UretimPlanlamaSeriLotSecimListItemDto> UretimFirePlanlamaSeriLotSecimListesiAl(short firmaNo, short donemNo, UretimFirePlanlamaSeriLotSecimListesiAlParametreler parametreler)
        {
            var planlar = _velnonix.SeriLotPlanlananDb.Bul(firmaNo, donemNo, new SeriLotPlanlananFiltre()
            {
                KayitTuru = UretimSeriLotKayitTuru.Fire,
                UretimSarfId = parametreler.UretimSarfId,
                UretimiDahilEt = true,
                UretimSarfiDahilEt = true,
            });

            return PlanSecimListesiOlustur(firmaNo, donemNo, planlar, x => x.UretimSarf?.Birim ?? string.Empty, parametreler.UretimFisId, parametreler.UretimSeriLotlar);
        }

        /// <summary>
        /// An empty plan list returns early, so realized lots are only queried when there is at
        /// least one plan id.
        /// </summary>
        private List<UretimPlanlamaSeriLotSecimListItemDto> PlanSecimListesiOlustur(short firmaNo, short donemNo, List<SeriLotPlanlanan> planlar, Func<SeriLotPlanlanan, string> birimSecici, int? acikUretimFisId, List<UretimSeriLot> ekrandakiSeriLotlar)
        {
            if (planlar.Count == 0)
                return new List<UretimPlanlamaSeriLotSecimListItemDto>();

            var planIdleri = planlar.Select(x => x.Id).ToList();

            var gerceklesenHareketler = _velnonix.UretimSeriLotDb.Bul(firmaNo, donemNo, new UretimSeriLotFiltre()
            {
                PlanlananIdleri = planIdleri,
            });

            // With no slip id, every realized movement of a plan counts as this slip's own and
            // nothing counts as another production's.
            bool uretimIcinAcildi = acikUretimFisId == null;

            var sonuclar = new List<UretimPlanlamaSeriLotSecimListItemDto>();

            foreach (var plan in planlar)
            {
                // Realized quantity already booked against the plan by this slip is added back to
                // the remaining amount, because it will be re-chosen on screen rather than kept.
                double acikFisinMevcutHareketMiktari = gerceklesenHareketler
                    .Where(x => x.PlanlananId == plan.Id &&
                        (uretimIcinAcildi ? true : x.UretimFisId == acikUretimFisId))
                    .Sum(x => x.Miktar);

                double digerUretimlerMiktari = uretimIcinAcildi ? 0 :
                    gerceklesenHareketler
                        .Where(x => x.PlanlananId == plan.Id &&
                            x.UretimFisId != acikUretimFisId)
                        .Sum(x => x.Miktar);

                // Lots bound on screen but not yet saved are matched to the plan by PlanlananId.
                double ekrandaBaglananMiktar = ekrandakiSeriLotlar
                    .Where(x => x.PlanlananId == plan.Id)
                    .Sum(x => x.Miktar);

                // Example: plan Miktar 10, KalanMiktar 4, realized 3 on slip 5 and 3 on slip 7, 2
                // bound on screen, open slip 5: DigerUretimlerMiktar 3, KullanilanMiktar 5,
                // KalanMiktar max(4+3-2,0)=5.
                var dto = new UretimPlanlamaSeriLotSecimListItemDto
                {
                    PlanlananId = plan.Id,
                    SeriLotId = plan.SeriLotId,
                    SeriLotTuru = plan.SeriLotTuru,
                    SeriLotKodu = plan.SeriLotKodu,
                    SeriLotAciklamasi = plan.SeriLotAciklamasi,
                    BirimId = plan.BirimId,
                    Birim = birimSecici(plan),
                    SonKullanmaTarihi = plan.SonKullanmaTarihi,
                    KaynakSeriLotHareketiId = plan.KaynakSeriLotHareketiId,
                    KaynakStokFisSatiriId = plan.KaynakStokFisSatiriId,
                    Miktar = plan.Miktar,
                    DigerUretimlerMiktar = digerUretimlerMiktari,
                    KullanilanMiktar = digerUretimlerMiktari + ekrandaBaglananMiktar,
                    KalanMiktar = Math.Max(plan.KalanMiktar + acikFisinMevcutHareketMiktari - ekrandaBaglananMiktar, 0),
                };

                // Plans with no remaining amount, within a 1e-7 tolerance, are not offered.
                if (dto.KalanMiktar <= 0.0000001)
                    continue;

                sonuclar.Add(dto);
            }

            return sonuclar;
        }

        /// <summary>
        /// Does nothing unless the system setting for updating planned production quantities is on.
        /// </summary>
        public void LotMiktarlarinaGoreUretimMiktarlariniGuncelle(short firmaNo, short donemNo, int uretimId, List<ISeriLotSatiri> planSeriLotlar, List<ISeriLotSatiri> gercekSeriLotlar)
        {
            if (!_velnonix.SistemAyarlari.PlanlamaUretimMiktarlariGuncellensin)
                return;

            var uretimMiktarlariniAc = UretimMiktarKaynagiLotlariniSec(planSeriLotlar, gercekSeriLotlar);

            // Product lots are summed per product line id; lots with a null or non-positive id are
            // dropped.
            var mevcutMamulMiktari = uretimMiktarlariniAc
                .Where(x => x.KayitTuru == UretimSeriLotKayitTuru.Mamul && x.UretimMamulId != null && x.UretimMamulId > 0)
                .GroupBy(x => x.UretimMamulId.Value)
                .ToDictionary(g => g.Key, g => g.Sum(x => x.Miktar));

            var tuketilenSarfMiktari = SarfLotMiktarlariniTopla(uretimMiktarlariniAc, UretimSeriLotKayitTuru.Sarf);
            var tuketilenFireMiktari = SarfLotMiktarlariniTopla(uretimMiktarlariniAc, UretimSeriLotKayitTuru.Fire);

            UretimMamulMiktarlariniGuncelle(
                firmaNo,
                donemNo,
                uretimId,
                mevcutMamulMiktari,
                false,
                tuketilenSarfMiktari,
                tuketilenFireMiktari);
        }

        /// <summary>
        /// A null list counts as empty, so either input may be omitted.
        /// </summary>
        public List<ISeriLotSatiri> UretimMiktarKaynagiLotlariniSec(List<ISeriLotSatiri> planSeriLotlar, List<ISeriLotSatiri> gercekSeriLotlar)
        {
            planSeriLotlar = planSeriLotlar ?? new List<ISeriLotSatiri>();
            gercekSeriLotlar = gercekSeriLotlar ?? new List<ISeriLotSatiri>();

            // A key is the record type with the id from UretimHareketIdAl, and it counts as
            // realized only if some realized lot under it has quantity above 1e-7.
            var gerceklesenKalemler = gercekSeriLotlar
                .Where(x => x.Miktar > 0.0000001)
                .Select(x => (x.KayitTuru, x.UretimHareketIdAl()))
                .Distinct()
                .ToList();

            // For a realized key, all its realized lots are kept, including zero-quantity ones;
            // for any other key the planned lots are used. Example: realized Sarf/12 of 5 and
            // Sarf/13 of 0 give realized rows for 12 and planned rows for 13.
            var sonuc = gercekSeriLotlar
                .Where(x => gerceklesenKalemler.Contains((x.KayitTuru, x.UretimHareketIdAl())))
                .ToList();

            sonuc.AddRange(planSeriLotlar
                .Where(x => !gerceklesenKalemler.Contains((x.KayitTuru, x.UretimHareketIdAl()))));

            return sonuc;
        }

        /// <summary>
        /// Sums lot quantities per consumption line id for one record type, skipping rows without a
        /// positive consumption id.
        /// </summary>
        private static Dictionary<int, double> SarfLotMiktarlariniTopla(List<ISeriLotSatiri> uretimSeriLotlar, UretimSeriLotKayitTuru kayitTuru)
        {
            return uretimSeriLotlar
                .Where(x => x.KayitTuru == kayitTuru && x.UretimSarfId != null && x.UretimSarfId > 0)
                .GroupBy(x => x.UretimSarfId.Value)
                .ToDictionary(g => g.Key, g => g.Sum(x => x.Miktar));
        }

        /// <summary>
        /// Adds up the lots of one record type that belong to one slip line.
        /// </summary>
        private static double FisSatiriLotToplami(List<UretimSeriLot> seriLotlar, UretimSeriLotKayitTuru kayitTuru, int uretimFisSatiriId)
        {
            return seriLotlar
                .Where(x => x.KayitTuru == kayitTuru && x.UretimFisSatiriId == uretimFisSatiriId)
                .Sum(x => x.Miktar);
        }

        /// <summary>
        /// A missing key reads as 0, so the first call stores the difference and later calls add to
        /// it.
        /// </summary>
        private static void FarkEkle(Dictionary<int, double> farklar, int anahtar, double fark)
        {
            farklar.TryGetValue(anahtar, out var mevcutFark);
            farklar[anahtar] = mevcutFark + fark;
        }

        /// <summary>
        /// Saves the new slip line quantity only when it differs from the current one by more than
        /// 1e-7, then passes the same signed difference on to the partial movements.
        /// </summary>
        private void SevkFisiSatirMiktariniDegistir(UretimFisSatir fisSatiri, double yeniMiktar, int miktarHaneSayisi, params ParcaliUretimTur[] parcaTurleri)
        {
            var fark = yeniMiktar - fisSatiri.Miktar;

            if (Math.Abs(fark) <= 0.0000001)
                return;

            fisSatiri.Miktar = yeniMiktar;
            _velnonix.UretimFisSatirDb.Guncelle(fisSatiri);

            SevkFisiSatirFarkiniParcaliUretimlereYansit(fisSatiri.Id, fark, miktarHaneSayisi, parcaTurleri);
        }

        private void SevkFisiSatirFarkiniParcaliUretimlereYansit(int uretimFisSatiriId, double fark, int miktarHaneSayisi, params ParcaliUretimTur[] parcaTurleri)
        {
            // Movements are loaded for the slip line, limited to the given partial types and
            // ordered newest id first, so the newest movement absorbs the difference first.
            var parcaliMalzemeHareketleri = _velnonix.IsEmriMalzemeHareketiDb.Bul(new IsEmriMalzemeHareketiFiltre()
            {
                UretimFisSatirId = uretimFisSatiriId,
            })
                .Where(x => parcaTurleri.Contains(x.Tur))
                .OrderByDescending(x => x.Id)
                .ToList();

            if (parcaliMalzemeHareketleri.Count == 0)
                return;

            var kalanFark = fark;

            foreach (var malzemeHareketi in parcaliMalzemeHareketleri)
            {
                if (Math.Abs(kalanFark) <= 0.0000001)
                    break;

                // A positive difference goes entirely to the first movement; a negative one is
                // capped at each movement's quantity so none drops below zero, and the rest
                // carries to older movements. Example: -5 over quantities 3 then 4 leaves 0 and 2.
                var uygulanacakFark = kalanFark;

                if (uygulanacakFark < 0)
                    uygulanacakFark = Math.Max(uygulanacakFark, -malzemeHareketi.Miktar);

                // A movement already at zero cannot take a decrease and is skipped without saving.
                if (Math.Abs(uygulanacakFark) <= 0.0000001)
                    continue;

                // The result is rounded to the caller's quantity decimal count.
                malzemeHareketi.Miktar = Math.Round(malzemeHareketi.Miktar + uygulanacakFark, miktarHaneSayisi);

                // A shipped quantity that is present is kept equal to the new quantity.
                if (malzemeHareketi.SevkEdilenMiktar != null)
                    malzemeHareketi.SevkEdilenMiktar = malzemeHareketi.Miktar;

                _velnonix.IsEmriMalzemeHareketiDb.Guncelle(malzemeHareketi);

                // The applied, unrounded amount is subtracted, and the loop ends once the
                // remainder is within 1e-7.
                kalanFark -= uygulanacakFark;
            }
        }
    }
}
