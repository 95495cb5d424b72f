/*
 * Keeps serial/lot quantities and production quantities in step. Lot amounts given per product and
 * per consumption line are written into the production through a UretimKayitManager. Consumption
 * lines without a lot value are scaled by the ratio the manager returns. The record is saved and
 * the product amount is then passed on to linked lean production. Another path sums the recorded
 * serial/lot quantities and returns warning text when they differ from the product, consumption or
 * scrap amounts. A third checks realisation input, creates the numbers in the ERP, stores them as
 * planned rows and links one planned row to an acceptance row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.Logo.DTO;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public partial class SeriLotService
    {
        /// <summary>
        /// Dictionaries are keyed by product or consumption line Id. With farkOlarakUygula the
        /// values are added to the current amounts; otherwise they replace them. Product changes
        /// run first because they produce the ratio that later scales the consumption lines. The
        /// record is saved only when something actually changed.
        /// </summary>
        private void UretimMamulMiktarlariniGuncelle(short firmaNo, short donemNo, int uretimId, Dictionary<int, double> mamulMiktarlar, bool farkOlarakUygula, Dictionary<int, double> sarfMiktarlari = null, Dictionary<int, double> fireMiktarlari = null)
        {
            // Null optional maps become empty maps, so later lookups and the empty-input check
            // need no null tests.
            sarfMiktarlari = sarfMiktarlari ?? new Dictionary<int, double>();
            fireMiktarlari = fireMiktarlari ?? new Dictionary<int, double>();

            // With nothing to apply, the production is not loaded and nothing is saved.
            if (mamulMiktarlar.Count == 0 && sarfMiktarlari.Count == 0 && fireMiktarlari.Count == 0) return;

            var uretim = _velnonix.UretimDb.IdIleBul(uretimId);
            if (uretim == null) throw new InvalidOperationException($"Üretim bulunamadı. Id: {uretimId}");

            var uretimDTO = _velnonix.ServiceContext.UretimKayitService.UretimModelDtoModeleCevir(uretim);
            var manager = new Managers.UretimKayitManager(_velnonix, uretimDTO, 0, firmaNo, donemNo);
            // Lot-tracked consumption lines with a usable value are found before any product
            // change. Their Ids are what the manager's ratio calculation receives.
            var lotluSarflar = LotluSarflariBul(uretimDTO, sarfMiktarlari, fireMiktarlari, farkOlarakUygula);
            var sarfIdler = lotluSarflar.Select(x => uretimDTO.Sarflar[x.SarfIndex].Id).ToList();
            double sarfDegisimOrani = 1.0;

            var mamulEslemeleri = new List<(int index, double miktar)>();
            var mamulYeniMiktarlar = new Dictionary<int, double>();
            // Only rows of type Mamul that are lot tracked and present in the map are taken.
            // Example with two digits in difference mode: current 10 and lot 2.345 give 12.35
            // (12.345 rounded). Results of 0.0000001 or less are dropped, so a product quantity is
            // never set to zero or below.
            for (int i = 0; i < uretimDTO.Mamuller.Count; i++)
            {
                var mamul = uretimDTO.Mamuller[i];
                if (mamul.Tur != MamulTuru.Mamul || mamul.MalzemeIzlemeTuru != MalzemeIzlemeTuru.LotNumarasi || !mamulMiktarlar.TryGetValue(mamul.Id, out var lot)) continue;
                var yeniMiktar = Math.Round(farkOlarakUygula ? mamul.Miktar + lot : lot, _velnonix.SistemAyarlari.MiktarHaneSayisiMamul);
                if (yeniMiktar <= 0.0000001) continue;
                // Every accepted quantity is kept for the lean production update, even when it
                // equals the current amount. Only real changes go to the manager.
                mamulYeniMiktarlar[mamul.Id] = yeniMiktar;
                if (Math.Abs(mamul.Miktar - yeniMiktar) > 0.0000001) mamulEslemeleri.Add((i, yeniMiktar));
            }
            if (mamulEslemeleri.Count > 0)
            {
                var hesaplamaBirimi = uretimDTO.MiktarHesaplamaBirimi;
                // The previous product total is recorded before any row changes. The ratio chosen
                // below is computed against this stored total.
                manager.OncekiMamulMiktarToplaminiKaydet(hesaplamaBirimi);
                foreach (var eslesme in mamulEslemeleri)
                    manager.MamulMiktariDegistir(eslesme.index, eslesme.miktar);
                // The ratio is computed in the production's calculation unit: area, volume, or the
                // stock unit for any other value. It stays 1.0 when no product row changed.
                switch (hesaplamaBirimi)
                {
                    case MamulMiktarHesaplamaBirimi.M2:
                        sarfDegisimOrani = manager.MamuldenSarfMiktariniM2denHesapla(sarfIdler);
                        break;
                    case MamulMiktarHesaplamaBirimi.M3:
                        sarfDegisimOrani = manager.MamuldenSarfMiktariniM3denHesapla(sarfIdler);
                        break;
                    default:
                        sarfDegisimOrani = manager.MamuldenSarfMiktariniStokBirimindenHesapla(sarfIdler);
                        break;
                }
            }

            var sarfDegisti = LotMiktarlarinaGoreSarfMiktarlariniDegistir(uretimDTO, manager, lotluSarflar, farkOlarakUygula, sarfDegisimOrani);
            // Row totals are recalculated only after both product and consumption changes are in
            // place, and then the record is saved once.
            if (mamulEslemeleri.Count > 0 || sarfDegisti) { manager.SatirlariHesapla(); _velnonix.ServiceContext.UretimKayitService.DegistirKaydetHizli(ref uretim, uretimDTO); }
            // Runs only when at least one product amount was accepted and the production has order
            // links. It runs even if the amounts were unchanged.
            if (mamulYeniMiktarlar.Count > 0 && _velnonix.SiparisUretimDb.UretimIdileBul(uretimId).Count > 0) LotMiktarlarinaGoreYalinUretimMiktarlariniGuncelle(uretimDTO, mamulYeniMiktarlar);
        }

        /// <summary>
        /// Only material lines tracked by lot qualify. In absolute mode a value of 0.0000001 or
        /// less is ignored. In difference mode any value counts, including zero or a negative one.
        /// A side that was not given stays null, which later tells LottanGelenMiktar to scale
        /// instead of set.
        /// </summary>
        private static List<(int SarfIndex, double? SarfMiktari, double? FireMiktari)> LotluSarflariBul(UretimDTO uretimDTO, Dictionary<int, double> sarfMiktarlari, Dictionary<int, double> fireMiktarlari, bool farkOlarakUygula)
        {
            var lotluSarflar = new List<(int SarfIndex, double? SarfMiktari, double? FireMiktari)>();
            for (int i = 0; i < uretimDTO.Sarflar.Count; i++)
            {
                var sarf = uretimDTO.Sarflar[i];
                if (sarf.Tur != SarfTuru.Malzeme || sarf.MalzemeIzlemeTuru != MalzemeIzlemeTuru.LotNumarasi) continue;
                bool sarfDegisti = sarfMiktarlari.TryGetValue(sarf.Id, out var sarfLot) && (farkOlarakUygula || sarfLot > 0.0000001);
                bool fireDegisti = fireMiktarlari.TryGetValue(sarf.Id, out var fireLot) && (farkOlarakUygula || fireLot > 0.0000001);
                if (sarfDegisti || fireDegisti)
                    lotluSarflar.Add((SarfIndex: i, SarfMiktari: sarfDegisti ? sarfLot : (double?)null, FireMiktari: fireDegisti ? fireLot : (double?)null));
            }
            return lotluSarflar;
        }

        /// <summary>
        /// The product ratio applies only to lines where MasrafSabitMaliyet is not 1 and MarkUp is
        /// ToplamMaliyet; all other lines use a ratio of 1. The manager is called only for lines
        /// whose consumption or scrap amount moves by more than 0.0000001. The return value reports
        /// whether any line changed.
        /// </summary>
        private bool LotMiktarlarinaGoreSarfMiktarlariniDegistir(UretimDTO uretimDTO, Managers.UretimKayitManager manager, List<(int SarfIndex, double? SarfMiktari, double? FireMiktari)> lotluSarflar, bool farkOlarakUygula, double mamulOrani)
        {
            var miktarHaneSayisi = _velnonix.SistemAyarlari.MiktarHaneSayisiSarf;
            bool degisim = false;
            foreach (var satir in lotluSarflar)
            {
                var sarf = uretimDTO.Sarflar[satir.SarfIndex];
                double oran = sarf.MasrafSabitMaliyet != 1 && sarf.MarkUp == MarkupTuru.ToplamMaliyet ? mamulOrani : 1.0;
                var yeniSarf = LottanGelenMiktar(sarf.SarfMiktari, satir.SarfMiktari, farkOlarakUygula, oran, miktarHaneSayisi);
                var yeniFire = LottanGelenMiktar(sarf.FireMiktari, satir.FireMiktari, farkOlarakUygula, oran, miktarHaneSayisi);
                if (Math.Abs(sarf.SarfMiktari - yeniSarf) > 0.0000001 || Math.Abs(sarf.FireMiktari - yeniFire) > 0.0000001) { manager.SarfMiktariDegistir(satir.SarfIndex, yeniSarf, yeniFire); degisim = true; }
            }
            return degisim;
        }
        /// <summary>
        /// A missing lot value scales the current amount by the ratio, without rounding. For
        /// example, 3 with ratio 1.2 gives 3.6. A given value is rounded to the consumption digit
        /// count. In difference mode the result is floored at zero: current 2 with lot -5 gives 0.
        /// </summary>
        private static double LottanGelenMiktar(double mevcutMiktar, double? lotMiktari, bool farkOlarakUygula, double mamulOrani, int miktarHaneSayisi) =>
            !lotMiktari.HasValue ? mevcutMiktar * mamulOrani : Math.Round(farkOlarakUygula ? Math.Max(0, mevcutMiktar + lotMiktari.Value) : lotMiktari.Value, miktarHaneSayisi);

        private void LotMiktarlarinaGoreYalinUretimMiktarlariniGuncelle(UretimDTO uretimDTO, Dictionary<int, double> mamulYeniMiktarlar)
        {
            // Only the first row of type Mamul is considered. It must be lot tracked and have a
            // new amount above 0.0000001.
            var mamul = uretimDTO.Mamuller.FirstOrDefault(x => x.Tur == MamulTuru.Mamul);
            if (mamul == null || mamul.MalzemeIzlemeTuru != MalzemeIzlemeTuru.LotNumarasi || !mamulYeniMiktarlar.TryGetValue(mamul.Id, out var miktar) || miktar <= 0.0000001) return;
            _velnonix.ServiceContext.UretimKayitService.LotMiktarinaGoreYalinUretimMiktarlariniGuncelle(uretimDTO.Id, miktar);
        }

        /// <summary>
        /// Returns an empty string when there is nothing to warn about. Otherwise it returns up to
        /// three warning lines, one each for product, consumption and scrap.
        /// </summary>
        public string UretimSeriLotGirisKontrolUyariAl(short firmaNo, UretimDTO uretimDTO)
        {
            if (uretimDTO == null || uretimDTO.Id <= 0) return string.Empty;

            // Product rows are not filtered by Tur, unlike consumption rows, which must be
            // material lines.
            var mamuller = uretimDTO.Mamuller
                .Where(x => x.Id > 0 && !string.IsNullOrWhiteSpace(x.MamulKodu) && SeriLotIzlemeliMi(x.MalzemeIzlemeTuru))
                .ToList();

            var sarflar = uretimDTO.Sarflar
                .Where(x => x.Id > 0 && x.Tur == SarfTuru.Malzeme && !string.IsNullOrWhiteSpace(x.SarfKodu) && SeriLotIzlemeliMi(x.MalzemeIzlemeTuru))
                .ToList();

            if (mamuller.Count == 0 && sarflar.Count == 0) return string.Empty;

            var uretimId = uretimDTO.Id;
            var uretimFisler = _velnonix.UretimFisDb.UretimIdIleBul(uretimId);
            // Once a receipt of a given kind exists, that kind is no longer checked.
            var mamulFisVar = uretimFisler.Any(x => x.TUR == UretimFisTur.UretimdenGiris);
            var sarfFisVar = uretimFisler.Any(x => x.TUR == UretimFisTur.Sarf);
            var fireFisVar = uretimFisler.Any(x => x.TUR == UretimFisTur.Fire);
            var seriLotlar = UretimSeriLotlariniBirlesikAl(uretimId);
            var firmaContext = _velnonix.ErpContext.GetFirmContext(firmaNo);
            bool mamulUyariVar = false;
            bool sarfUyariVar = false;
            bool fireUyariVar = false;

            foreach (var mamul in mamuller)
            {
                if (mamulFisVar) continue;

                // The ERP item is looked up by ERP Id first and by code if that finds nothing.
                // Items that are missing, or not serial/lot tracked in the ERP, are skipped.
                var erpMalzeme = firmaContext.ITEMS.IdIleBul(mamul.MamulERPId) ?? firmaContext.ITEMS.KodIleBul(mamul.MamulKodu);
                if (erpMalzeme == null) continue;
                if (erpMalzeme.TRACKTYPE != ITEMS_TRACKTYPE.SeriNumarasi && erpMalzeme.TRACKTYPE != ITEMS_TRACKTYPE.LotNumarasi) continue;

                var snMiktari = SeriLotSnMiktarToplami(seriLotlar, UretimSeriLotKayitTuru.Mamul, mamul.Id);
                if (!ToleransliEsitMi(snMiktari, mamul.Miktar, 1e-10)) mamulUyariVar = true;
            }

            foreach (var sarf in sarflar)
            {
                var erpMalzeme = firmaContext.ITEMS.IdIleBul(sarf.SarfERPId) ?? firmaContext.ITEMS.KodIleBul(sarf.SarfKodu);
                if (erpMalzeme == null) continue;
                if (erpMalzeme.TRACKTYPE != ITEMS_TRACKTYPE.SeriNumarasi && erpMalzeme.TRACKTYPE != ITEMS_TRACKTYPE.LotNumarasi) continue;

                if (!sarfFisVar)
                {
                    // Consumption serial/lot entries must cover the amount net of scrap, and scrap
                    // entries must cover the scrap amount. For example, amount 10 with scrap 2
                    // expects 8 under Sarf records and 2 under Fire records.
                    var beklenenSarfMiktari = sarf.Miktar - sarf.FireMiktari;
                    var snMiktari = SeriLotSnMiktarToplami(seriLotlar, UretimSeriLotKayitTuru.Sarf, sarf.Id);
                    if (!ToleransliEsitMi(snMiktari, beklenenSarfMiktari, 1e-10)) sarfUyariVar = true;
                }

                if (!fireFisVar)
                {
                    var snMiktari = SeriLotSnMiktarToplami(seriLotlar, UretimSeriLotKayitTuru.Fire, sarf.Id);
                    if (!ToleransliEsitMi(snMiktari, sarf.FireMiktari, 1e-10)) fireUyariVar = true;
                }
            }

            var uyarilar = new List<string>();
            if (mamulUyariVar) uyarilar.Add("Mamul Seri/Lot Girişlerinin Düzeltilmesi Gerekiyor.");
            if (sarfUyariVar) uyarilar.Add("Sarf Seri/Lot Girişlerinin Düzeltilmesi Gerekiyor.");
            if (fireUyariVar) uyarilar.Add("Fire Seri/Lot Girişlerinin Düzeltilmesi Gerekiyor.");

            return string.Join(Environment.NewLine, uyarilar);
        }

        private static bool SeriLotIzlemeliMi(MalzemeIzlemeTuru izlemeTuru)
        {
            return izlemeTuru == MalzemeIzlemeTuru.SeriNumarasi || izlemeTuru == MalzemeIzlemeTuru.LotNumarasi;
        }

        /// <summary>
        /// Product records are matched on UretimMamulId, while both consumption and scrap records
        /// are matched on UretimSarfId. The sum is 0 when no record matches.
        /// </summary>
        private static double SeriLotSnMiktarToplami(List<ISeriLotSatiri> seriLotlar, UretimSeriLotKayitTuru kayitTuru, int uretimHareketId)
        {
            return seriLotlar
                .Where(x => x.KayitTuru == kayitTuru && (kayitTuru == UretimSeriLotKayitTuru.Mamul ? x.UretimMamulId == uretimHareketId : x.UretimSarfId == uretimHareketId))
                .Sum(x => x.Miktar);
        }

        /// <summary>
        /// Throws when the product row or the work order Id does not exist. The setting, the
        /// product's tracking type and the work order type are checked in that order. A delivery of
        /// type Uretim then qualifies directly; any other type needs the last-operation test.
        /// </summary>
        public bool UretimGerceklesmesindeOtomatikSeriLotGerekliMi(int isEmriId, int uretimMamulId, ParcaliUretimSevkTuru sevkTuru)
        {
            if (!_velnonix.SistemAyarlari.UretimGerceklesmelerindeOtomatikSeriLotOlustur) return false;

            var uretimMamul = _velnonix.UretimMamulDb.IdIleBul(uretimMamulId);
            if (uretimMamul == null) throw new InvalidOperationException($"Üretim mamulü bulunamadı. Id: {uretimMamulId}");
            if (!SeriLotIzlemeliMi(uretimMamul.MalzemeIzlemeTuru)) return false;

            var isEmri = _velnonix.IsEmriDb.IdIleBul(isEmriId);
            if (isEmri == null) throw new InvalidOperationException($"İş emri bulunamadı. Id: {isEmriId}");
            if (isEmri.Islem != IsEmriIslemTuru.YeniUretim) return false;
            if (sevkTuru == ParcaliUretimSevkTuru.Uretim) return true;

            return SonOperasyonIsEmriMi(isEmri);
        }

        public bool SonOperasyonIsEmriMi(IsEmri isEmri)
        {
            // The last operation is the highest OperasyonSirasi among new-production work orders
            // of the same production. DefaultIfEmpty falls back to this order's own sequence, so
            // with no such orders the answer is true. Sequences 10, 20 and 30 make only the 30
            // order last.
            var sonOperasyonSirasi = _velnonix.IsEmriDb.UretimIdIleBul(isEmri.UretimId).Where(x => x.Islem == IsEmriIslemTuru.YeniUretim).Select(x => x.OperasyonSirasi).DefaultIfEmpty(isEmri.OperasyonSirasi).Max();
            return isEmri.OperasyonSirasi == sonOperasyonSirasi;
        }

        /// <summary>
        /// Checks run in order and the first failure message is returned. An empty string means the
        /// input is acceptable. Content quantity is checked only for lot tracking, because serial
        /// numbers always hold 1. A start number needs at least four characters after trimming.
        /// </summary>
        public string UretimGerceklesmeSeriLotGirdiHatasiAl(UretimGerceklesmeSeriLotOlusturParametreler parametreler, MalzemeIzlemeTuru izlemeTuru)
        {
            if (parametreler == null) throw new ArgumentNullException(nameof(parametreler));
            if (!SeriLotIzlemeliMi(izlemeTuru)) return "Bu malzeme için seri/lot izlemesi yapılmıyor";
            if (parametreler.Adet < 1) return "Oluşturulacak seri/lot adedi en az 1 olmalıdır";
            if (parametreler.Adet > UretimGerceklesmeAzamiSeriLotAdedi) return $"Tek kabulde en fazla {UretimGerceklesmeAzamiSeriLotAdedi} adet seri/lot satırı oluşturulabilir. Daha fazlası için ikinci bir kabul giriniz.";
            if (izlemeTuru == MalzemeIzlemeTuru.LotNumarasi && parametreler.IcerikMiktari <= 0.0000001) return "Seri/lot içerik miktarı sıfırdan büyük olmalıdır";
            if (string.IsNullOrWhiteSpace(parametreler.BaslangicNo) || parametreler.BaslangicNo.Trim().Length < 4) return "Başlangıç numarası alanı gereklidir";

            return string.Empty;
        }

        /// <summary>
        /// The product row must belong to the given production. Input is checked before anything is
        /// created in the ERP, and the ERP records are then stored locally as planned rows.
        /// </summary>
        public List<SeriLotPlanlanan> UretimGerceklesmeSeriLotlariniOlustur(short firmaNo, short donemNo, UretimGerceklesmeSeriLotOlusturParametreler parametreler)
        {
            if (parametreler == null) throw new ArgumentNullException(nameof(parametreler));

            var uretimMamul = _velnonix.UretimMamulDb.IdIleBul(parametreler.UretimMamulId);
            if (uretimMamul == null) throw new InvalidOperationException($"Üretim mamulü bulunamadı. Id: {parametreler.UretimMamulId}");
            if (uretimMamul.UretimId != parametreler.UretimId) throw new InvalidOperationException($"Mamul bu üretime ait değil. Üretim Id: {parametreler.UretimId}, Üretim Mamul Id: {parametreler.UretimMamulId}");

            var hata = UretimGerceklesmeSeriLotGirdiHatasiAl(parametreler, uretimMamul.MalzemeIzlemeTuru);
            if (!string.IsNullOrEmpty(hata)) throw new InvalidOperationException(hata);

            var icerikMiktari = UretimGerceklesmeIcerikMiktariniHesapla(parametreler, uretimMamul);
            // A positive input can still round to zero. For example, 0.004 with two product digits
            // becomes 0.
            if (icerikMiktari <= 0) throw new InvalidOperationException("Seri/lot içerik miktarı, mamul miktar hane sayısına yuvarlandığında sıfır oluyor");

            var erpSeriLotlar = SeriLotNumarasiUret(firmaNo, donemNo, new SeriLotNumarasiUretDto
            {
                MalzemeId = uretimMamul.MamulERPId,
                BaslangicNo = parametreler.BaslangicNo.Trim(),
                Aciklama = parametreler.Aciklama ?? string.Empty,
                Adet = parametreler.Adet,
                GrupLotNo = parametreler.GrupLotNo ?? string.Empty
            });

            return UretimGerceklesmePlanlananSeriLotlariniKaydet(parametreler, erpSeriLotlar);
        }

        private double UretimGerceklesmeIcerikMiktariniHesapla(UretimGerceklesmeSeriLotOlusturParametreler parametreler, UretimMamul uretimMamul)
        {
            // A serial number always carries 1. A lot carries the requested quantity rounded to
            // the product digit count.
            return uretimMamul.MalzemeIzlemeTuru == MalzemeIzlemeTuru.SeriNumarasi
                ? 1.0
                : Math.Round(parametreler.IcerikMiktari, _velnonix.SistemAyarlari.MiktarHaneSayisiMamul);
        }

        /// <summary>
        /// Being public, this method checks again the ERP result it is handed. The count must equal
        /// Adet and every reference must be positive. The product row is reloaded because the
        /// caller passes only parameters.
        /// </summary>
        public List<SeriLotPlanlanan> UretimGerceklesmePlanlananSeriLotlariniKaydet(UretimGerceklesmeSeriLotOlusturParametreler parametreler, List<LG_FFF_PP_SERILOTN> erpSeriLotlar)
        {
            if (parametreler == null) throw new ArgumentNullException(nameof(parametreler));
            if (erpSeriLotlar == null || erpSeriLotlar.Count != parametreler.Adet)
                throw new InvalidOperationException($"ERP programında beklenen adette seri/lot oluşturulamadı. Beklenen: {parametreler.Adet}, Oluşan: {erpSeriLotlar?.Count ?? 0}");
            if (erpSeriLotlar.Any(x => x.LOGICALREF <= 0))
                throw new InvalidOperationException("ERP programında oluşturulan seri/lot kayıtlarının referansı alınamadı");

            var uretimMamul = _velnonix.UretimMamulDb.IdIleBul(parametreler.UretimMamulId);
            if (uretimMamul == null) throw new InvalidOperationException($"Üretim mamulü bulunamadı. Id: {parametreler.UretimMamulId}");

            var seriLotTuru = uretimMamul.MalzemeIzlemeTuru == MalzemeIzlemeTuru.SeriNumarasi ? SeriNoLotTuru.SeriNumarasi : SeriNoLotTuru.LotNumarasi;
            var icerikMiktari = UretimGerceklesmeIcerikMiktariniHesapla(parametreler, uretimMamul);
            if (icerikMiktari <= 0) throw new InvalidOperationException("Seri/lot içerik miktarı sıfırdan büyük olmalıdır");

            var plananlar = new List<SeriLotPlanlanan>();
            foreach (var erpSeriLot in erpSeriLotlar)
            {
                // Each ERP record becomes one planned row, with its remaining amount starting
                // equal to its full content amount.
                var plan = new SeriLotPlanlanan
                {
                    UretimId = parametreler.UretimId,
                    KayitTuru = UretimSeriLotKayitTuru.Mamul,
                    UretimMamulId = uretimMamul.Id,
                    MalzemeId = uretimMamul.MamulERPId,
                    SeriLotTuru = seriLotTuru,
                    SeriLotId = erpSeriLot.LOGICALREF,
                    SeriLotKodu = erpSeriLot.CODE ?? string.Empty,
                    SeriLotAciklamasi = erpSeriLot.NAME ?? string.Empty,
                    GrupLotNumarasi = erpSeriLot.GROUPLOTNO ?? string.Empty,
                    BirimId = uretimMamul.BirimId,
                    SonKullanmaTarihi = parametreler.SonKullanmaTarihi,
                    Miktar = icerikMiktari,
                    KalanMiktar = icerikMiktari,
                    AmbarNo = uretimMamul.AmbarNoAl()
                };

                _velnonix.SeriLotPlanlananDb.Ekle(plan);
                plananlar.Add(plan);
            }

            // All planned rows are written in a single SaveChanges after the loop.
            _velnonix.SaveChanges();
            _logger.LogInformation("Üretim gerçekleşmesi için seri/lot kayıtları oluşturuldu. Üretim Id: {UretimId}, Üretim Mamul Id: {UretimMamulId}, Adet: {Adet}, İçerik Miktarı: {IcerikMiktari}", parametreler.UretimId, uretimMamul.Id, plananlar.Count, icerikMiktari);

            return plananlar;
        }

        /// <summary>
        /// Links a planned serial/lot row to an acceptance row. The acceptance row's KayitId is
        /// treated as the product row Id. The link is refused unless both rows share the production
        /// and the product.
        /// </summary>
        public void KabulSatirinaSeriLotBagla(int kabulSatiriId, int seriLotPlanlananId)
        {
            var kabulSatiri = _velnonix.IsEmriMalzemeHareketiDb.IdIleBul(kabulSatiriId);
            if (kabulSatiri == null) throw new InvalidOperationException($"Kabul satırı bulunamadı. Id: {kabulSatiriId}");

            var seriLot = _velnonix.SeriLotPlanlananDb.IdIleBul(seriLotPlanlananId);
            if (seriLot == null) throw new InvalidOperationException($"Planlanan seri/lot kaydı bulunamadı. Id: {seriLotPlanlananId}");
            if (seriLot.UretimId != kabulSatiri.UretimId || seriLot.UretimMamulId != kabulSatiri.KayitId)
                throw new InvalidOperationException($"Seri/lot kaydı bu kabul satırının mamulüne ait değil. Kabul Satırı Id: {kabulSatiriId}, Seri/Lot Id: {seriLotPlanlananId}");

            kabulSatiri.SeriLotPlanlananId = seriLotPlanlananId;
            _velnonix.IsEmriMalzemeHareketiDb.Guncelle(kabulSatiri);
            _velnonix.SaveChanges();
        }
    }
}
