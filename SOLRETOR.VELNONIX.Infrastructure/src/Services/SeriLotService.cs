/*
 * Builds serial/lot selection lists and production serial/lot views by combining ERP period data
 * with two local stores, `SeriLotPlanlananDb` for planned rows and `UretimSeriLotDb` for realized
 * rows. Both selection-list methods call `AcikSeriLotTaahhutleriniAl` to collect rows that are
 * still open. It drops rows that belong to the production being edited and adds rows the caller
 * has not saved yet. The methods then convert those rows' quantities into the requested unit and
 * sum them per lot or per entry movement. Every method shares the `_velnonix` unit of work. The
 * two methods that write data call `SaveChanges` on it, and the copy method recomputes remaining
 * planned quantities only after saving.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.Logo;
using SOLRETOR.Logo.DTO;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Services;
using SOLRETOR.VELNONIX.ApplicationCore;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.VELNONIX.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public partial class SeriLotService
    {
        /// <summary>
        /// Shared unit of work for all methods; it supplies the ERP firm/period contexts, the local
        /// stores and `SaveChanges`.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<SeriLotService> _logger;
        public const int UretimGerceklesmeAzamiSeriLotAdedi = 50;

        /// <summary>
        /// The logger is created from the factory for this type rather than injected as a typed
        /// logger.
        /// </summary>
        public SeriLotService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<SeriLotService>();
        }

        public List<SOLRETOR.Logo.Models.LG_FFF_PP_SERILOTN> SeriLotNumarasiUret(short firmaNo, short donemNo, SeriLotNumarasiUretDto parametreler)
        {
            // Resolves the firm context first and then its period context, and passes the
            // parameters unchanged to the period's serial/lot service.
            return _velnonix.ErpContext.GetFirmContext(firmaNo).GetPeriodContext(donemNo).Services.SeriLot.SeriLotNoUret(parametreler);
        }

        /// <summary>
        /// Returns rows from both stores whose ERP slip is not yet processed; realized rows that
        /// came from a plan are excluded by the filter. Null id lists are replaced with empty lists
        /// before filtering. `kaydedilmemisSatirlar` must not be null, because `Where` is called on
        /// it directly.
        /// </summary>
        private List<SOLRETOR.VELNONIX.ApplicationCore.Models.ISeriLotSatiri> AcikSeriLotTaahhutleriniAl(
            short firmaNo,
            short donemNo,
            UretimSeriLotKayitTuru? kayitTuru,
            List<int> seriLotIdleri,
            List<int> kaynakSeriLotHareketiIdleri,
            int uretimId,
            List<int> uretimFisIdleri,
            List<SOLRETOR.VELNONIX.ApplicationCore.Models.ISeriLotSatiri> kaydedilmemisSatirlar)
        {
            var sonuc = new List<SOLRETOR.VELNONIX.ApplicationCore.Models.ISeriLotSatiri>();

            var planlananFiltre = new SeriLotPlanlananFiltre
            {
                KayitTuru = kayitTuru,
                SeriLotIdleri = seriLotIdleri ?? new List<int>(),
                KaynakSeriLotHareketiIdleri = kaynakSeriLotHareketiIdleri ?? new List<int>(),
                UretiminERPFisiIslendi = false
            };
            sonuc.AddRange(_velnonix.SeriLotPlanlananDb.Bul(firmaNo, donemNo, planlananFiltre));

            var uretimFiltre = new UretimSeriLotFiltre
            {
                KayitTuru = kayitTuru,
                SeriLotIdleri = seriLotIdleri ?? new List<int>(),
                KaynakSeriLotHareketiIdleri = kaynakSeriLotHareketiIdleri ?? new List<int>(),
                ERPFisiIslendi = false,
                PlanlanandanGelen = false
            };
            sonuc.AddRange(_velnonix.UretimSeriLotDb.Bul(firmaNo, donemNo, uretimFiltre));

            // When `uretimId > 0`, planned rows of that production are always removed. Realized
            // rows are removed by slip id if slip ids were given, and otherwise by production id.
            // Example: `uretimId` 7 and slip ids [12]. A realized row of production 7 with slip 13
            // stays, one with slip 12 is removed, and a planned row of production 7 is removed.
            bool uretimFisiniBilmediimizKayitlarKullanilsin = uretimFisIdleri != null && uretimFisIdleri.Count > 0;
            if (uretimId > 0)
                sonuc.RemoveAll(x => x.PlanlananMi() && x.UretimId == uretimId);

            if (uretimFisiniBilmediimizKayitlarKullanilsin)
                sonuc.RemoveAll(x => x is UretimSeriLot uretimSeriLot && uretimSeriLot.UretimFisId.HasValue && uretimFisIdleri.Contains(uretimSeriLot.UretimFisId.Value));
            else if (uretimId > 0)
                sonuc.RemoveAll(x => !x.PlanlananMi() && x.UretimId == uretimId);

            // Unsaved rows are appended after the removals, so they are never filtered out by
            // production or slip. The exception is `UretimSeriLot` rows that carry a
            // `PlanlananId`; these are skipped.
            sonuc.AddRange(kaydedilmemisSatirlar.Where(x => !(x is UretimSeriLot uretimSeriLot) || !uretimSeriLot.PlanlananId.HasValue));

            return sonuc;
        }

        /// <summary>
        /// Lists lot-number records for a material, warehouse and unit. Each record shows its ERP
        /// quantity next to the total quantity held by open production consumption rows for that
        /// lot.
        /// </summary>
        public List<SeriLotSecDto> SeriLotSecimListesiAl(short firmaNo, short donemNo, SeriLotSecimListesiAlParametreler parametreler)
        {
            parametreler.Validate();

            var firmaContext = _velnonix.ErpContext.GetFirmContext(firmaNo);
            var donemContext = firmaContext.GetPeriodContext(donemNo);
            var birimService = firmaContext.Services.Birim;
            // When no lot records are found, the commitment query is skipped and the list stays
            // empty.
            var seriLotlar = donemContext.SERILOTN.MalzemeIdVeAmbarNoIleBul(parametreler.MalzemeId, parametreler.AmbarNo, parametreler.BirimId);

            List<ISeriLotSatiri> gercekKayitlar = new List<ISeriLotSatiri>();
            if (seriLotlar.Count > 0)
            {
                // Only unsaved consumption (`Sarf`) rows are passed. This matches the `Sarf` type
                // filter applied to the stored rows below.
                var kullanilmayanGirisHareketSatirlari = parametreler.KaydedilmemisSatirlariAl()
                    .Where(x => x.KayitTuru == UretimSeriLotKayitTuru.Sarf)
                    .ToList();

                gercekKayitlar = AcikSeriLotTaahhutleriniAl(
                    firmaNo,
                    donemNo,
                    UretimSeriLotKayitTuru.Sarf,
                    seriLotlar.Select(x => x.Id).ToList(),
                    null,
                    parametreler.UretimId,
                    parametreler.UretimFisIdleri,
                    kullanilmayanGirisHareketSatirlari);
            }

            List<SeriLotSecDto> sonuclar = new List<SeriLotSecDto>();
            foreach (var seriLot in seriLotlar)
            {
                // Each row's quantity is converted from its own unit to `parametreler.BirimId`
                // before summing. Example: rows of 2 and 3 in the target unit give `UretimMiktari`
                // 5.
                var uretimMiktari = gercekKayitlar
                    .Where(y => y.SeriLotId == seriLot.Id)
                    .Sum(y => birimService.BirimMiktariHesapla(y.MalzemeId, y.Miktar, y.BirimId, parametreler.BirimId));

                var secDto = new SeriLotSecDto
                {
                    MalzemeId = seriLot.MalzemeId,
                    SeriLotId = seriLot.Id,
                    SeriLotTuru = (SeriNoLotTuru)seriLot.Tur,
                    SeriLotKodu = seriLot.Kod,
                    SeriLotAciklamasi = seriLot.Aciklama,
                    BirimId = seriLot.BirimId,
                    Birim = seriLot.Birim,
                    UretimMiktari = uretimMiktari,
                    ERPMiktari = seriLot.Miktar,
                };

                // Only records of type `LotNumarasi` are kept, and only if their ERP quantity or
                // their production quantity is positive. `ERPMiktari` is reported as read and is
                // not reduced by `UretimMiktari`.
                if (secDto.SeriLotTuru == SeriNoLotTuru.LotNumarasi &&
                    (secDto.ERPMiktari > 0 || secDto.UretimMiktari > 0))
                    sonuclar.Add(secDto);
            }

            return sonuclar;
        }

        /// <summary>
        /// Lists ERP entry movements for a material and warehouse. For each movement, it subtracts
        /// the quantity that open production rows draw from it.
        /// </summary>
        public List<SeriLotGirisHareketiSecListItemDTO> SeriLotGirisHareketSecimListesiAl(short firmaNo, short donemNo, SeriLotGirisHareketSecimListesiAlParametreler parametreler)
        {
            parametreler.Validate();

            var firmaContext = _velnonix.ErpContext.GetFirmContext(firmaNo);
            var donemContext = firmaContext.GetPeriodContext(donemNo);
            var birimService = firmaContext.Services.Birim;
            var hareketler = donemContext.Services.SeriLot.SeriLotStokYeriGirisHareketleriniBul(parametreler.MalzemeId, parametreler.BirimId,
                parametreler.AmbarNo, 0, false);

            List<ISeriLotSatiri> kayitlar = new List<ISeriLotSatiri>();
            if (hareketler.Count > 0)
            {
                // No type or lot-id filter is used here; stored rows are matched by source
                // movement id. All unsaved rows are passed, whatever their type.
                kayitlar = AcikSeriLotTaahhutleriniAl(
                    firmaNo,
                    donemNo,
                    null,
                    null,
                    hareketler.Select(x => x.Id).ToList(),
                    parametreler.UretimId,
                    parametreler.UretimFisIdleri,
                    parametreler.KaydedilmemisSatirlariAl());
            }

            List<SeriLotGirisHareketiSecListItemDTO> sonuclar = new List<SeriLotGirisHareketiSecListItemDTO>();
            foreach (var hareket in hareketler)
            {
                // Rows are matched by `KaynakSeriLotHareketiId` and converted to the requested
                // unit. Example: ERP remaining 10 with rows of 4 gives `KalanMiktar` 6.
                var digerSecilmisUretimMiktari = kayitlar
                    .Where(y => y.KaynakSeriLotHareketiId == hareket.Id)
                    .Sum(y => birimService.BirimMiktariHesapla(y.MalzemeId, y.Miktar, y.BirimId, parametreler.BirimId));

                var secDto = new SeriLotGirisHareketiSecListItemDTO
                {
                    SeriLotHareketiId = hareket.Id,
                    GirisFisId = hareket.GirisFisId,
                    GirisFisSatiriId = hareket.GirisFisSatiriId,
                    GirisFisTuru = (StokFisiTuru)hareket.GirisFisTuru,
                    GirisFisNo = hareket.GirisFisNo,
                    GirisFisTarihi = hareket.GirisFisTarihi,
                    SeriLotTuru = (SeriNoLotTuru)hareket.SeriLotTuru,
                    SeriLotId = hareket.SeriLotId,
                    SeriLotKodu = hareket.SeriLotKodu,
                    SeriLotAciklamasi = hareket.SeriLotAciklamasi,
                    SonKullanmaTarihi = hareket.SonKullanmaTarihi,
                    BirimId = hareket.BirimId,
                    Birim = hareket.Birim,
                    Maliyet = hareket.Maliyet,
                    ERPKalanMiktar = hareket.KalanMiktar,
                    DigerUretimlerdeKullanilanMiktar = digerSecilmisUretimMiktari,
                    KalanMiktar = hareket.KalanMiktar - digerSecilmisUretimMiktari
                };

                // The 0.0000001 tolerance treats floating-point leftovers as zero. Rows at or
                // below it, including negative remainders, appear only when
                // `SifirMiktarliSatirlariGosterme` is false.
                if (secDto.KalanMiktar > 0.0000001 || !parametreler.SifirMiktarliSatirlariGosterme)
                    sonuclar.Add(secDto);
            }

            return sonuclar;
        }

        /// <summary>
        /// Recomputes `KalanMiktar` for each planned row of a production as the planned quantity
        /// minus the realized quantity linked to it by `PlanlananId`. The result is clamped at
        /// zero. Example: planned 10 with realized 4 and 3 gives 3, and realized 12 gives 0.
        /// </summary>
        public void UretimPlanKalanMiktarlariniYenile(int uretimId)
        {
            if (uretimId <= 0)
                return;

            var planlananlar = _velnonix.SeriLotPlanlananDb.UretimIdIleBul(uretimId);
            if (planlananlar.Count == 0)
                return;

            // Realized quantities are summed per planned id. Realized rows with no `PlanlananId`
            // do not reduce any plan.
            var gerceklesenMiktarlari = _velnonix.UretimSeriLotDb.UretimIdIleBul(uretimId)
                .Where(x => x.PlanlananId.HasValue)
                .GroupBy(x => x.PlanlananId.Value)
                .ToDictionary(x => x.Key, x => x.Sum(y => y.Miktar));

            bool degisiklikYapildi = false;
            foreach (var planlanan in planlananlar)
            {
                // When no realized rows point at this plan, `TryGetValue` leaves 0, so the
                // remaining quantity equals the full planned quantity.
                gerceklesenMiktarlari.TryGetValue(planlanan.Id, out double gerceklesenMiktar);
                var hesapKalanMiktar = Math.Max(planlanan.Miktar - gerceklesenMiktar, 0);
                // Rows whose stored value already matches within the tolerance are not updated.
                // This keeps `SaveChanges` from running when nothing changed.
                if (Math.Abs(planlanan.KalanMiktar - hesapKalanMiktar) <= 0.0000001)
                    continue;

                planlanan.KalanMiktar = hesapKalanMiktar;
                _velnonix.SeriLotPlanlananDb.Guncelle(planlanan);
                degisiklikYapildi = true;
            }

            // Saves once after the loop, and only if at least one planned row changed.
            if (degisiklikYapildi)
                _velnonix.SaveChanges();
        }

        /// <summary>
        /// Copies a production's planned rows into the realized store and returns how many were
        /// copied. It returns 0 for a non-positive id, when any realized row already exists for the
        /// production, or when there are no planned rows. A second call therefore copies nothing
        /// while realized rows remain.
        /// </summary>
        public int PlanlananSeriLotlariGerceklesenlereKopyala(int uretimId)
        {
            if (uretimId <= 0)
                return 0;

            if (_velnonix.UretimSeriLotDb.UretimIdIleBul(uretimId).Count > 0)
                return 0;

            var planlananlar = _velnonix.SeriLotPlanlananDb.UretimIdIleBul(uretimId);
            if (planlananlar.Count == 0)
                return 0;

            _logger.LogDebug("Planlanan seri/lot kayıtları gerçekleşene kopyalanıyor. Üretim Id: {}, Satır: {}", uretimId, planlananlar.Count);

            foreach (var planlanan in planlananlar)
                _velnonix.UretimSeriLotDb.Ekle(planlanan.GerceklesenKopyaOlustur());

            // Saving first persists the copies before `UretimPlanKalanMiktarlariniYenile` reads
            // this production's realized rows back and compares them with the plans.
            _velnonix.SaveChanges();
            UretimPlanKalanMiktarlariniYenile(uretimId);

            return planlananlar.Count;
        }

        /// <summary>
        /// Gathers open consumption and waste rows for one material across all productions from
        /// both stores. Realized rows that came from a plan are filtered out. Unlike the private
        /// helper, it excludes no production and adds no unsaved rows.
        /// </summary>
        public List<ISeriLotSatiri> MalzemeAcikSarfVeFireSeriLotlariniAl(short firmaNo, short donemNo, int malzemeId)
        {
            var kayitTurleri = new List<UretimSeriLotKayitTuru>
            {
                UretimSeriLotKayitTuru.Sarf,
                UretimSeriLotKayitTuru.Fire
            };

            var sonuc = new List<ISeriLotSatiri>();

            var planlananFiltre = new SeriLotPlanlananFiltre
            {
                MalzemeId = malzemeId,
                KayitTurleri = kayitTurleri,
                UretiminERPFisiIslendi = false,
                UretimiDahilEt = true,
                UretimSarfiDahilEt = true
            };
            sonuc.AddRange(_velnonix.SeriLotPlanlananDb.Bul(firmaNo, donemNo, planlananFiltre));

            var uretimFiltre = new UretimSeriLotFiltre
            {
                MalzemeId = malzemeId,
                KayitTurleri = kayitTurleri,
                ERPFisiIslendi = false,
                PlanlanandanGelen = false,
                UretimiDahilEt = true,
                UretimSarfiDahilEt = true
            };
            sonuc.AddRange(_velnonix.UretimSeriLotDb.Bul(firmaNo, donemNo, uretimFiltre));

            return sonuc;
        }

        /// <summary>
        /// Merges a production's planned and realized rows. A planned row is dropped once some
        /// realized row references it through `PlanlananId`. Example: plans 1 and 2 with a realized
        /// row referencing plan 1 give plan 2 plus all realized rows.
        /// </summary>
        public List<ISeriLotSatiri> UretimSeriLotlariniBirlesikAl(int uretimId)
        {
            var uretimSeriLotlari = _velnonix.UretimSeriLotDb.UretimIdIleBul(uretimId);
            var planlananSeriLotlari = _velnonix.SeriLotPlanlananDb.UretimIdIleBul(uretimId);
            var gercekleseneAktarilanPlanIdleri = uretimSeriLotlari
                .Where(x => x.PlanlananId.HasValue)
                .Select(x => x.PlanlananId.Value)
                .ToList();

            var sonuc = new List<ISeriLotSatiri>();
            sonuc.AddRange(planlananSeriLotlari.Where(x => !gercekleseneAktarilanPlanIdleri.Contains(x.Id)));
            sonuc.AddRange(uretimSeriLotlari);

            return sonuc;
        }

        public List<SeriNoLotUretimViewModel> SeriNoLotUretimHareketleriniUretimIdAl(int uretimId)
        {
            return SeriNoLotUretimHareketleriniUretimIdleriIleAl(new List<int> { uretimId });
        }

        /// <summary>
        /// Duplicate ids are processed once, and ids with no production record are skipped. Each
        /// merged row becomes a view model carrying that production's header fields.
        /// </summary>
        public List<SeriNoLotUretimViewModel> SeriNoLotUretimHareketleriniUretimIdleriIleAl(List<int> uretimIdleri)
        {
            var sonuc = new List<SeriNoLotUretimViewModel>();

            foreach (var uretimId in uretimIdleri.Distinct())
            {
                var uretim = _velnonix.UretimDb.IdIleBul(uretimId);
                if (uretim == null)
                    continue;

                foreach (var hareket in UretimSeriLotlariniBirlesikAl(uretimId))
                {
                    var seriNoLotUretimViewModel = new SeriNoLotUretimViewModel
                    {
                        Id = hareket.Id,
                        SeriNoLotTuru = hareket.SeriLotTuru,
                        Kod = hareket.SeriLotKodu,
                        BirimId = hareket.BirimId,
                        Miktar = hareket.Miktar,
                        AmbarNo = hareket.AmbarNo,
                        SevkFisiId = (hareket as UretimSeriLot)?.UretimFisId,
                        UretimId = uretim.Id,
                        UretimBelgeNo = uretim.BelgeNo,
                        UretimAciklama = uretim.UretimAciklamasi,
                        UretimNo = uretim.UretimNo,
                        UretimKayitTarihi = uretim.KayitTarihi,
                        UretimBaslangicTarihi = uretim.BaslangicTarihi,
                        UretimBitisTarihi = uretim.BitisTarihi,
                        UretimTerminTarihi = uretim.TerminTarihi
                    };
                    // The view model derives its definition type from the row's `KayitTuru`
                    // through its own method.
                    seriNoLotUretimViewModel.SetSeriLotNoTanimTipi(hareket.KayitTuru);

                    sonuc.Add(seriNoLotUretimViewModel);
                }
            }

            return sonuc;
        }

        /// <summary>
        /// Reports whether any of up to three production slips has ERP stock lines referenced by a
        /// serial/lot movement through `INTRANSREF`. Ids of zero or less are not looked up. The
        /// method returns true at the first slip whose lines have such a movement.
        /// </summary>
        public bool UretimFisiKullanilmisSeriLotVarMi(int mamulFisiId, int sarfFisiId, int fireFisiId, short firmaNo, short donemNo)
        {
            var fisler = new List<URETIMFIS>();
            if (mamulFisiId > 0)
                fisler.Add(_velnonix.UretimFisDb.IdIleBul(mamulFisiId));

            if (sarfFisiId > 0)
                fisler.Add(_velnonix.UretimFisDb.IdIleBul(sarfFisiId));

            if (fireFisiId > 0)
                fisler.Add(_velnonix.UretimFisDb.IdIleBul(fireFisiId));

            foreach (var fis in fisler)
            {
                // An `LFREF` of 0 means the slip has no ERP stock slip reference, so there are no
                // lines to check.
                if (fis.LFREF == 0)
                    continue;

                // The slip's stock lines are found by its ERP reference. When there are none, the
                // movement query is skipped.
                var stokFisiSatirlari = _velnonix.ErpContext.GetFirmContext(firmaNo).GetPeriodContext(donemNo).STLINE.StokFisiReferansiIleBul(fis.LFREF);
                var stokFisiSatirlariIdleri = stokFisiSatirlari.Select(x => x.LOGICALREF).ToList();
                if (stokFisiSatirlariIdleri.Count == 0)
                    continue;

                var seriLotHareketleri = _velnonix.ErpContext
                    .GetFirmContext(firmaNo)
                    .GetPeriodContext(donemNo)
                    .SLTRANS
                    .Bul(new SeriLotHareketiFiltre { INTRANSREF = stokFisiSatirlariIdleri });

                if (seriLotHareketleri.Count > 0)
                    return true;
            }

            return false;
        }
    }
}
