/*
 * Manages the serial and lot records behind a production's acceptance lines, consumption lines and
 * finished products. It works against the local stores and the ERP through the shared `_velnonix`
 * context. The acceptance-line methods clean up, look up, edit or delete planned records, and they
 * block edits once a line counts as shipped. `SeriLotMiktarlariLogoKalanMiktariniAsiyorMu` checks
 * lot consumption against the ERP's remaining lot quantity. Number generation runs from
 * `UretimMamullereSeriLotNumarasiUret` through `UretimMamulSeriLotNumarasiUret` and
 * `UretimMamulYeniSeriLotNumarasiAl` to `SeriLotNumarasiUret`. The writing methods persist their
 * own changes with `SaveChanges`.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.Logo;
using SOLRETOR.Logo.DTO;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Services;
using SOLRETOR.Logo.Views;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Text;
using SOLRETOR.VELNONIX.IO;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public partial class SeriLotService
    {
        /// <summary>
        /// Deletes the production's planned records whose ids were requested but that no material
        /// movement row of the same production points to. It returns how many were removed. For
        /// example, with requested ids {5,6,7} and linked ids {6}, records 5 and 7 are deleted and
        /// 2 is returned. Requested ids that do not belong to this production are ignored, because
        /// candidates come only from the production's own records.
        /// </summary>
        public int KabulSatirinaBaglanmamisSeriLotlariSil(int uretimId, List<int> seriLotPlanlananIdleri)
        {
            if (seriLotPlanlananIdleri == null || seriLotPlanlananIdleri.Count == 0)
                return 0;

            // The ids still referenced through `SeriLotPlanlananId` must survive the cleanup.
            var bagliIdler = _velnonix.IsEmriMalzemeHareketiDb.UretimIdIleBul(uretimId)
                .Where(x => x.SeriLotPlanlananId.HasValue)
                .Select(x => x.SeriLotPlanlananId.Value)
                .ToList();

            var silinecekler = _velnonix.SeriLotPlanlananDb.UretimIdIleBul(uretimId)
                .Where(x => seriLotPlanlananIdleri.Contains(x.Id) && !bagliIdler.Contains(x.Id))
                .ToList();

            // Returning early here skips both the delete and the save when nothing qualifies.
            if (silinecekler.Count == 0)
                return 0;

            _velnonix.SeriLotPlanlananDb.Sil(silinecekler);
            _velnonix.SaveChanges();

            _logger.LogWarning(
                "Kabul satırına bağlanamayan planlanan seri/lot kayıtları silindi. Üretim Id: {UretimId}, Adet: {Adet}",
                uretimId,
                silinecekler.Count);

            return silinecekler.Count;
        }

        /// <summary>
        /// Builds a map from acceptance line id to its planned serial/lot record. Unlinked lines,
        /// and lines whose linked record is not among this production's records, get no entry. A
        /// repeated line id overwrites the earlier entry instead of throwing.
        /// </summary>
        public Dictionary<int, SeriLotPlanlanan> KabulSatirlarininSeriLotlariniAl(int uretimId, List<IsEmriMalzemeHareketi> kabulSatirlari)
        {
            var sonuc = new Dictionary<int, SeriLotPlanlanan>();

            if (kabulSatirlari == null || !kabulSatirlari.Any(x => x.SeriLotPlanlananId.HasValue))
                return sonuc;

            // `ToDictionary` throws on a repeated `Id`, so the production's planned records must
            // have distinct ids.
            var seriLotlar = _velnonix.SeriLotPlanlananDb.UretimIdIleBul(uretimId)
                .ToDictionary(x => x.Id);

            foreach (var kabulSatiri in kabulSatirlari.Where(x => x.SeriLotPlanlananId.HasValue))
            {
                if (seriLotlar.TryGetValue(kabulSatiri.SeriLotPlanlananId.Value, out var seriLot))
                    sonuc[kabulSatiri.Id] = seriLot;
            }

            return sonuc;
        }

        /// <summary>
        /// The checks run in a fixed order: the line exists, it is linked, it is not shipped, and
        /// the planned record exists. Only after these pass are the quantity and texts applied. The
        /// record and, if needed, the line are then saved together in one `SaveChanges`.
        /// </summary>
        public void KabulSatiriSeriLotunuGuncelle(int kabulSatiriId, double icerikMiktari, DateTime sonKullanmaTarihi, string seriLotAciklamasi, string satirAciklamasi)
        {
            var kabulSatiri = _velnonix.IsEmriMalzemeHareketiDb.IdIleBul(kabulSatiriId);
            if (kabulSatiri == null)
                throw new InvalidOperationException($"Kabul satırı bulunamadı. Id: {kabulSatiriId}");

            if (!kabulSatiri.SeriLotPlanlananId.HasValue)
                throw new InvalidOperationException($"Kabul satırına bağlı seri/lot kaydı bulunmuyor. Kabul Satırı Id: {kabulSatiriId}");

            if (KabulSatiriSevkEdildiMi(kabulSatiri))
                throw new InvalidOperationException("Sevk edilmiş kabul satırının seri/lot bilgisi değiştirilemez");

            var seriLotPlanlanan = _velnonix.SeriLotPlanlananDb.IdIleBul(kabulSatiri.SeriLotPlanlananId.Value);
            if (seriLotPlanlanan == null)
                throw new InvalidOperationException($"Planlanan seri/lot kaydı bulunamadı. Id: {kabulSatiri.SeriLotPlanlananId.Value}");

            // Serial numbers always hold quantity 1 regardless of `icerikMiktari`. Lots are
            // rounded to the product quantity precision, so a tiny positive value can round to 0
            // and be rejected below.
            double yeniMiktar = seriLotPlanlanan.SeriLotTuru == SeriNoLotTuru.SeriNumarasi ? 1 : Math.Round(icerikMiktari, _velnonix.SistemAyarlari.MiktarHaneSayisiMamul);
            // The negated comparison also rejects NaN, which `yeniMiktar <= 0` would let through.
            if (!(yeniMiktar > 0))
                throw new InvalidOperationException("Seri/lot içerik miktarı sıfırdan büyük olmalıdır");

            seriLotPlanlanan.Miktar = yeniMiktar;
            // The remaining quantity is reset to the full new quantity, which drops any earlier
            // partial use of the record.
            seriLotPlanlanan.KalanMiktar = yeniMiktar;
            seriLotPlanlanan.SonKullanmaTarihi = sonKullanmaTarihi;
            seriLotPlanlanan.SeriLotAciklamasi = seriLotAciklamasi ?? string.Empty;
            seriLotPlanlanan.SatirAciklamasi = satirAciklamasi ?? string.Empty;
            _velnonix.SeriLotPlanlananDb.Guncelle(seriLotPlanlanan);

            // The acceptance line is rewritten only when its quantity differs from the new one by
            // more than the 1e-7 tolerance.
            if (Math.Abs(kabulSatiri.Miktar - yeniMiktar) > 0.0000001)
            {
                var altBirimMiktar = kabulSatiri.Uinfo1 ?? 0;
                var eskiMiktar = kabulSatiri.Uinfo2 ?? 0;
                // `Uinfo2` is scaled by its old ratio to `Uinfo1`. For example, with `Uinfo1`=10,
                // `Uinfo2`=20 and a new quantity of 4, the result is 20/10*4 = 8. When `Uinfo1` is
                // zero or missing, `Uinfo2` becomes the new quantity directly. The old values are
                // read before `Uinfo1` is overwritten on the next line.
                kabulSatiri.Uinfo2 = altBirimMiktar > 0.0000001
                    ? Math.Round(eskiMiktar / altBirimMiktar * yeniMiktar, _velnonix.SistemAyarlari.MiktarHaneSayisiMamul)
                    : yeniMiktar;
                kabulSatiri.Uinfo1 = yeniMiktar;
                kabulSatiri.Miktar = yeniMiktar;
                _velnonix.IsEmriMalzemeHareketiDb.Guncelle(kabulSatiri);
            }

            _velnonix.SaveChanges();
            // The plan's remaining quantities are refreshed only after the save has run.
            UretimPlanKalanMiktarlariniYenile(kabulSatiri.UretimId);
        }

        /// <summary>
        /// A null argument throws, and a shipped line throws. An unlinked line or a missing planned
        /// record is a silent no-op. Only the planned record is deleted; the line's
        /// `SeriLotPlanlananId` is not changed here.
        /// </summary>
        public void KabulSatiriSeriLotunuSil(IsEmriMalzemeHareketi kabulSatiri)
        {
            if (kabulSatiri == null)
                throw new ArgumentNullException(nameof(kabulSatiri));

            if (!kabulSatiri.SeriLotPlanlananId.HasValue)
                return;

            if (KabulSatiriSevkEdildiMi(kabulSatiri))
                throw new InvalidOperationException("Sevk edilmiş kabul satırının seri/lot kaydı silinemez");

            var seriLotPlanlanan = _velnonix.SeriLotPlanlananDb.IdIleBul(kabulSatiri.SeriLotPlanlananId.Value);
            if (seriLotPlanlanan == null)
                return;

            _velnonix.SeriLotPlanlananDb.Sil(new List<SeriLotPlanlanan> { seriLotPlanlanan });
            _velnonix.SaveChanges();
        }

        private bool KabulSatiriSevkEdildiMi(IsEmriMalzemeHareketi kabulSatiri)
        {
            // A line counts as shipped if it has a positive production slip line reference or the
            // shipment store reports it. The `||` skips the store query when the reference alone
            // decides.
            return (kabulSatiri.UretimFisSatirReferansi ?? 0) > 0 || _velnonix.KabulSevkDb.KabulSatiriSevkEdildiMi(kabulSatiri.Id);
        }

        /// <summary>
        /// Sums `Miktar` over the merged serial/lot records that match both the record kind and the
        /// movement id. It yields 0 when nothing matches.
        /// </summary>
        public double UretimHareketiSeriLotMiktariAl(int uretimId, UretimSeriLotKayitTuru kayitTuru, int uretimHareketId)
        {
            return UretimSeriLotlariniBirlesikAl(uretimId)
                .Where(x => x.KayitTuru == kayitTuru && x.UretimHareketIdAl() == uretimHareketId)
                .Sum(x => x.Miktar);
        }

        /// <summary>
        /// Returns true as soon as any source lot transaction's summed usage exceeds its ERP
        /// remaining amount converted to base units. A missing production or an empty set of rows
        /// gives false. For example, a usage of 12 against a converted remaining amount of 10 gives
        /// a difference of 2, which is over the tolerance, so the method returns true.
        /// </summary>
        public bool SeriLotMiktarlariLogoKalanMiktariniAsiyorMu(short firmaNo, short donemNo, int uretimId)
        {
            var uretim = _velnonix.UretimDb.IdIleBul(uretimId);
            if (uretim == null)
                return false;

            var satirlar = KalanMiktarKontrolSatirlariniAl(firmaNo, donemNo, uretim);
            if (satirlar.Count == 0)
                return false;

            var firmContext = _velnonix.ErpContext.GetFirmContext(firmaNo);
            // All distinct source transaction ids are fetched in one query instead of once per
            // group.
            var seriLotKayitlari = firmContext.GetPeriodContext(donemNo).SLTRANS.Bul(new SeriLotHareketiFiltre
            {
                Idler = satirlar.Select(x => x.KaynakSeriLotHareketiId).Distinct().ToList(),
            });

            double kullanimAlt = 0;
            double kalanAlt = 0;
            foreach (var grup in satirlar.GroupBy(x => x.KaynakSeriLotHareketiId))
            {
                var kaynak = seriLotKayitlari.FirstOrDefault(x => x.LOGICALREF == grup.Key);
                if (kaynak == null)
                    continue;

                // The unit factor for the whole group comes from its first row's material and
                // unit.
                var temsilciSatir = grup.First();
                var birimler = firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(temsilciSatir.MalzemeId, temsilciSatir.BirimId);
                if (birimler == null)
                    continue;

                kullanimAlt = grup.Sum(x => x.Miktar);
                kalanAlt = birimler.AltBirimMiktariniHesapla(kaynak.REMAMOUNT);

                // Compares base-unit totals per source lot transaction.
                if (kullanimAlt - kalanAlt > 0.0000001)
                    return true;
            }

            // Sources missing in the ERP or without a unit factor are left out.
            return false;
        }

        /// <summary>
        /// Collects consumption and scrap rows from planned records, plus production records that
        /// have no `PlanlananId`. It returns nothing when work-order movements exist and
        /// `ERPFisiIslendi` is nonzero. Only lot-numbered rows with a positive source transaction
        /// id are kept.
        /// </summary>
        private List<ISeriLotSatiri> KalanMiktarKontrolSatirlariniAl(short firmaNo, short donemNo, Uretim uretim)
        {
            var kayitTurleri = new List<UretimSeriLotKayitTuru>
            {
                UretimSeriLotKayitTuru.Sarf,
                UretimSeriLotKayitTuru.Fire
            };

            var isEmriVarMi = _velnonix.IsEmriMalzemeHareketiDb.IsEmriMalzemeHareketiVarMi(uretim.Id);
            if (isEmriVarMi && uretim.ERPFisiIslendi != 0)
                return new List<ISeriLotSatiri>();

            var sonuc = new List<ISeriLotSatiri>();
            sonuc.AddRange(_velnonix.SeriLotPlanlananDb.Bul(firmaNo, donemNo, new SeriLotPlanlananFiltre
            {
                UretimId = uretim.Id,
                KayitTurleri = kayitTurleri,
            }));

            var uretimSeriLotlari = _velnonix.UretimSeriLotDb.Bul(firmaNo, donemNo, new UretimSeriLotFiltre
            {
                UretimId = uretim.Id,
                KayitTurleri = kayitTurleri,
                UretimFisiniDahilEt = true
            }).Where(x => !x.PlanlananId.HasValue).ToList();
            // With work-order movements present, production records attached to a slip with a
            // nonzero `LFREF` are excluded.
            if (isEmriVarMi)
            {
                uretimSeriLotlari = uretimSeriLotlari.Where(x => x.UretimFis == null || x.UretimFis.LFREF == 0).ToList();
            }
            sonuc.AddRange(uretimSeriLotlari);

            return sonuc
                .Where(x => x.SeriLotTuru == SeriNoLotTuru.LotNumarasi && x.KaynakSeriLotHareketiId > 0)
                .ToList();
        }

        /// <summary>
        /// Chooses the next finished-product number according to the configured numbering mode.
        /// Whenever the chosen branch yields an empty or whitespace string, the fixed literal at
        /// the end is used instead. That happens when there is no previous number, when the
        /// production number is blank, or when the mode value matches no case.
        /// </summary>
        public string UretimMamulYeniSeriLotNumarasiAl(short firmaNo, short donemNo, string uretimNo, int malzemeId, SeriNoLotTuru seriLotTuru)
        {
            var result = string.Empty;
            switch (_velnonix.SistemAyarlari.YeniLotNumarasi)
            {
                case YeniLotNumarasi.SonNumara:
                    {
                        int? filtreMalzemeId = null;
                        // Unless the setting shares one numbering template across products, the
                        // last-number lookup is limited to this material.
                        if (!_velnonix.SistemAyarlari.FarkliUrunlerdeAyniNumaraSablonunuKullan)
                        {
                            filtreMalzemeId = malzemeId;
                        }

                        var planlananSonLotNumarasi = _velnonix.SeriLotPlanlananDb.SonMamulSeriLotNumarasiAl(firmaNo, donemNo, seriLotTuru, filtreMalzemeId);
                        var uretimSonLotNumarasi = _velnonix.UretimSeriLotDb.SonMamulSeriLotNumarasiAl(firmaNo, donemNo, seriLotTuru, filtreMalzemeId);
                        // The comparison is ordinal and character by character, so "LOT9" wins
                        // over "LOT10". A null counts as empty, so it loses to any present value.
                        var sonLotNumarasi = string.CompareOrdinal(planlananSonLotNumarasi ?? string.Empty, uretimSonLotNumarasi ?? string.Empty) >= 0
                            ? planlananSonLotNumarasi
                            : uretimSonLotNumarasi;

                        if (!string.IsNullOrWhiteSpace(sonLotNumarasi))
                        {
                            result = Sablon.Artir(sonLotNumarasi);
                        }
                    }
                    break;
                case YeniLotNumarasi.UretimNumarasi:
                    result = uretimNo;
                    break;
                case YeniLotNumarasi.OtomatikNumara:
                    // Produces the current date as yyyy-MM-dd followed by the constant suffix
                    // -001.
                    result = $"{DateTime.Now.ToString("yyyy-MM-dd")}-{1:000}";
                    break;
            }

            if (string.IsNullOrWhiteSpace(result))
            {
                result = "00000000000000000000000000001";
            }

            return result;
        }

        /// <summary>
        /// Creates one Mamul-kind planned record for each product of the production that has no
        /// serial/lot in either store. The product's full quantity is used as both quantity and
        /// remaining quantity. Numbers are generated in the ERP one product at a time, and
        /// everything is saved once at the end.
        /// </summary>
        public void UretimMamullereSeriLotNumarasiUret(int uretimId)
        {
            var uretim = _velnonix.UretimDb.IdIleBul(uretimId);
            var seriLotlar = _velnonix.SeriLotPlanlananDb.UretimIdIleBul(uretimId);
            var uretimSeriLotlari = _velnonix.UretimSeriLotDb.UretimIdIleBul(uretimId);

            foreach (var uretimMamul in uretim.Mamuller)
            {
                var uretimMamulSeriLotVarMi = seriLotlar.Any(x => x.UretimMamulId == uretimMamul.Id)
                    || uretimSeriLotlari.Any(x => x.UretimMamulId == uretimMamul.Id);
                if (uretimMamulSeriLotVarMi)
                    continue;

                var logoSeriLot = UretimMamulSeriLotNumarasiUret(uretim, uretimMamul);
                var uretimMamulPlanlanan = new SeriLotPlanlanan
                {
                    UretimId = uretimId,
                    KayitTuru = UretimSeriLotKayitTuru.Mamul,
                    UretimMamulId = uretimMamul.Id,
                    MalzemeId = uretimMamul.MamulERPId,
                    SeriLotTuru = (SeriNoLotTuru)uretimMamul.MalzemeIzlemeTuru,
                    SeriLotId = logoSeriLot.LOGICALREF,
                    SeriLotKodu = logoSeriLot.CODE,
                    SeriLotAciklamasi = logoSeriLot.NAME,
                    BirimId = uretimMamul.BirimId,
                    SonKullanmaTarihi = UretimMamulSeriLotSonKullanmaTarihiAl(uretim),
                    Miktar = uretimMamul.Miktar,
                    KalanMiktar = uretimMamul.Miktar,
                    AmbarNo = uretimMamul.AmbarNoAl(),
                };

                _velnonix.SeriLotPlanlananDb.Ekle(uretimMamulPlanlanan);
            }

            _velnonix.SaveChanges();
        }

        public LG_FFF_PP_SERILOTN UretimMamulSeriLotNumarasiUret(Uretim uretim, UretimMamul uretimMamul)
        {
            // Every tracking type other than serial number is treated as a lot.
            var seriLotTuru = uretimMamul.MalzemeIzlemeTuru == MalzemeIzlemeTuru.SeriNumarasi ? SeriNoLotTuru.SeriNumarasi : SeriNoLotTuru.LotNumarasi;
            var lotNumarasi = UretimMamulYeniSeriLotNumarasiAl(uretim.FirmaNoAl(), uretim.DonemNo, uretim.UretimNo, uretimMamul.MamulERPId, seriLotTuru);

            var seriLotNumarasiUretDto = new SeriLotNumarasiUretDto
            {
                MalzemeId = uretimMamul.MamulERPId,
                BaslangicNo = lotNumarasi,
                Aciklama = string.Empty,
                Adet = 1,
                GrupLotNo = string.Empty,
            };

            // The request asks for exactly one number (`Adet = 1`), and the first returned record
            // is used.
            return SeriLotNumarasiUret(uretim.FirmaNoAl(), uretim.DonemNo, seriLotNumarasiUretDto).First();
        }

        /// <summary>
        /// Starts from the production date chosen by the setting, falling back to the current time
        /// for any unlisted value. It then adds the configured months first and the days second.
        /// The order matters at month ends, because `AddMonths` clamps to the last valid day of the
        /// target month.
        /// </summary>
        public DateTime UretimMamulSeriLotSonKullanmaTarihiAl(Uretim uretim)
        {
            DateTime baseTarih = DateTime.Now;
            switch (_velnonix.SistemAyarlari.SeriLotSonKullanmaSuresiHesapTarihi)
            {
                case SeriLotSonKullanmaSuresiHesapTarihi.KayitTarihi:
                    baseTarih = uretim.KayitTarihi;
                    break;
                case SeriLotSonKullanmaSuresiHesapTarihi.BaslamaTarihi:
                    baseTarih = uretim.BaslangicTarihi;
                    break;
                case SeriLotSonKullanmaSuresiHesapTarihi.BitisTarihi:
                    baseTarih = uretim.BitisTarihi;
                    break;
                case SeriLotSonKullanmaSuresiHesapTarihi.TerminTarihi:
                    baseTarih = uretim.TerminTarihi;
                    break;
            }

            baseTarih = baseTarih.AddMonths(_velnonix.SistemAyarlari.MalzemeSonTuketimTarihiAy);
            baseTarih = baseTarih.AddDays(_velnonix.SistemAyarlari.MalzemeSonTuketimTarihiGun);

            return baseTarih;
        }

        /// <summary>
        /// Returns the planned records whose linked product or consumption line is missing or has a
        /// different ERP material. Mamul-kind records are checked against products, and every other
        /// kind against consumptions. Grouping by `Id` tolerates repeated lines and keeps the first
        /// line's material.
        /// </summary>
        private static List<SeriLotPlanlanan> GecersizUretimSeriLotlariniBul(List<UretimMamul> mamuller, List<UretimSarf> sarflar, List<SeriLotPlanlanan> seriLotlar)
        {
            var gecersizler = new List<SeriLotPlanlanan>();

            if (seriLotlar == null || seriLotlar.Count == 0)
                return gecersizler;

            var mamulMalzemeIdleri = mamuller
                .GroupBy(x => x.Id)
                .ToDictionary(x => x.Key, x => x.First().MamulERPId);
            var sarfMalzemeIdleri = sarflar
                .GroupBy(x => x.Id)
                .ToDictionary(x => x.Key, x => x.First().SarfERPId);

            foreach (var seriLot in seriLotlar)
            {
                if (seriLot.KayitTuru == UretimSeriLotKayitTuru.Mamul)
                {
                    if (HareketSeriLotIleUyumluMu(mamulMalzemeIdleri, seriLot.UretimMamulId, seriLot.MalzemeId))
                        continue;
                }
                else
                {
                    if (HareketSeriLotIleUyumluMu(sarfMalzemeIdleri, seriLot.UretimSarfId, seriLot.MalzemeId))
                        continue;
                }

                gecersizler.Add(seriLot);
            }

            return gecersizler;
        }

        /// <summary>
        /// Gives false when the movement id is null, not positive, or absent from the map.
        /// Otherwise the result is whether the stored material id equals the one given.
        /// </summary>
        private static bool HareketSeriLotIleUyumluMu(Dictionary<int, int> hareketMalzemeIdleri, int? hareketId, int malzemeId)
        {
            if (!hareketId.HasValue || hareketId.Value <= 0)
                return false;

            if (!hareketMalzemeIdleri.TryGetValue(hareketId.Value, out var hareketMalzemeId))
                return false;

            return hareketMalzemeId == malzemeId;
        }
    }
}
