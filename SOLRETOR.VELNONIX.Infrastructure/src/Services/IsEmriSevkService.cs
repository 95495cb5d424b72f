/*
 * Records material movements on work orders and creates revision work orders, all through the
 * shared VELNONIXUnitOfWork. The three Kaydet methods each require a started work order (Basladi),
 * look up the optional Bolum, Operator and Makine records, ask MalzemeService for a
 * last-consumption date and insert one IsEmriMalzemeHareketi row. Only the finished-product
 * shipment also recomputes the product's completed quantity and rate from every movement of that
 * product. RevizeIsEmirleriniOlustur copies YeniUretim work orders into new waiting orders
 * appended after the highest operation sequence. UBTSecimListeBul returns the per-item-tracking
 * numbers that a shipment can refer back to.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class IsEmriSevkService
    {
        /// <summary>
        /// Every lookup and insert goes through this unit of work, including calls into
        /// MalzemeService and UretimService via its ServiceContext.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<UretimService> _logger;

        /// <summary>
        /// The logger is built from the factory under the UretimService category rather than
        /// injected directly.
        /// </summary>
        public IsEmriSevkService(VELNONIXUnitOfWork velnonix,
                                 ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<UretimService>();
        }

        /// <summary>
        /// Validates a finished or by-product shipment against the work order and its route,
        /// inserts the movement and refreshes the product's completion figures; returns the
        /// inserted record.
        /// </summary>
        public IsEmriMalzemeHareketi IsEmriMamulSevkKaydet(int isEmriId, IsEmriMamulSevkKaydetDTO parametreler, int kullaniciId)
        {
            // Only Operasyon and Uretim shipments are accepted here; Sarf movements go through
            // IsEmriSarfSevkKaydet and IsEmriMamulRetKaydet.
            if (parametreler.SevkTuru != ParcaliUretimSevkTuru.Operasyon && parametreler.SevkTuru != ParcaliUretimSevkTuru.Uretim)
                throw new InvalidOperationException("Girilen sevk türü bilgisi doğru değil");

            IsEmri isEmri = _velnonix.IsEmriDb.IdIleBul(isEmriId);

            if (isEmri.Durum != IsEmriDurumu.Basladi)
                throw new InvalidOperationException("Sevk bilgisi girebilmek için iş emri durumunun başladı olması gerekir");

            // The three UBT checks below work as a set. If the route has no per-item tracking, no
            // UBT may be given. If it has tracking, operation sequence 1 must not get one and
            // every later sequence must. A null UrunBazliTakipNo makes each "> 0" test false, so
            // null behaves like 0.
            Rota rota = _velnonix.RotaDb.IdIleBul(isEmri.RotaId);
            if (!rota.UrunBazliTakip && parametreler.UrunBazliTakipNo > 0)
                throw new InvalidOperationException("Rotada ürün bazlı takip yapılmadığı için UBT bilgisi girilemez");

            if (rota.UrunBazliTakip && isEmri.OperasyonSirasi == 1 && parametreler.UrunBazliTakipNo > 0)
                throw new InvalidOperationException("İlk iş emrinde UBT bilgisi girilmemelidir");

            if (rota.UrunBazliTakip && isEmri.OperasyonSirasi > 1 && (parametreler.UrunBazliTakipNo == null || parametreler.UrunBazliTakipNo == 0))
                throw new InvalidOperationException("Rotada ürün bazlı takip yapıldığı için UBT bilgisi gereklidir");

            // A UBT number is the Id of an earlier IsEmriMalzemeHareketi; it must belong to the
            // same production as this work order.
            if (parametreler.UrunBazliTakipNo > 0 && _velnonix.IsEmriMalzemeHareketiDb.IdIleBul(parametreler.UrunBazliTakipNo.Value).UretimId != isEmri.UretimId)
                throw new InvalidOperationException("Girilen UBT numarası bu üretime ait değil");

            UretimMamul uretimMamul = _velnonix.UretimMamulDb.IdIleBul(parametreler.UretimMamulId);
            // Every work order of the product's production is passed to MamulTamamlananMiktariAl
            // together with the product's movements.
            List<IsEmri> uretimIsEmirleri = _velnonix.IsEmriDb.UretimIdIleBul(uretimMamul.UretimId);

            // An id of zero or null skips the lookup, leaving the related id at 0 and the name
            // empty in the new record.
            Bolum bolum = parametreler.BolumId > 0 ? _velnonix.BolumDb.IdIleBul(parametreler.BolumId.Value) : null;
            Operator @operator = parametreler.OperatorNo > 0 ? _velnonix.OperatorDb.OperatorNoIleBul(parametreler.OperatorNo.Value) : null;
            Makine makine = parametreler.MakineId > 0 ? _velnonix.MakineDb.IdIleBul(parametreler.MakineId.Value) : null;

            // Collects every existing movement of this product (matched by record id and type) so
            // the completed quantity can be recalculated after the insert.
            IsEmriMalzemeHareketiFiltre isEmriMalzemeHareketiFiltreParametreleri = new IsEmriMalzemeHareketiFiltre()
            {
                KayitId = uretimMamul.Id,
                Tur = (ParcaliUretimTur)uretimMamul.Tur
            };

            List<IsEmriMalzemeHareketi> tumIsEmriMalzemeHareketleri = _velnonix.IsEmriMalzemeHareketiDb.Bul(isEmriMalzemeHareketiFiltreParametreleri);

            // Revision work orders (RevizeTadilat, RevizeTekrarUretim) record the entered amount
            // as RevizeMiktar with Miktar 0, and their Islem value is cast into RetTuru;
            // new-production orders keep the amount in Miktar.
            var karakterlistiMi = isEmri.Islem == IsEmriIslemTuru.RevizeTadilat || isEmri.Islem == IsEmriIslemTuru.RevizeTekrarUretim;
            // For this shipment the last-consumption date is based on the entered date, whereas
            // the sarf and reject methods pass DateTime.Now.
            var sonTuketimTarihi = _velnonix.ServiceContext.MalzemeService.UretimdenGirisSonTuketimTarihiAl(isEmri.UretimId, uretimMamul.MamulERPId, parametreler.Tarih);
            var isEmriMalzemeHareketiYeni = new IsEmriMalzemeHareketi
            {
                UretimId = isEmri.UretimId,
                IsEmriId = isEmriId,
                Tur = uretimMamul.Tur == MamulTuru.Mamul ? ParcaliUretimTur.Mamul : ParcaliUretimTur.EkMamul,
                KayitId = parametreler.UretimMamulId,
                SevkTuru = parametreler.SevkTuru,
                Tarih = parametreler.Tarih,
                Miktar = karakterlistiMi ? 0 : parametreler.Miktar,
                Aciklama = parametreler.Aciklama ?? string.Empty,
                IstasyonId = isEmri.IstasyonId,
                OperasyonId = isEmri.OperasyonId,
                OperasyonSirasi = isEmri.OperasyonSirasi,
                SevkEdilenMiktar = 0,
                RetMiktar = 0,
                RetSebep = string.Empty,
                RetAciklama = string.Empty,
                RevizeMiktar = karakterlistiMi ? parametreler.Miktar : 0,
                RetTuru = karakterlistiMi ? (ParcaliUretimRetTuru)isEmri.Islem : 0,
                BolumId = bolum?.Id ?? 0,
                BolumAdi = bolum?.Aciklama ?? string.Empty,
                OperatorNo = @operator?.No ?? 0,
                OperatorAdi = @operator?.OperatorAdi ?? string.Empty,
                MakineId = makine?.Id ?? 0,
                MakineAdi = makine?.Kod ?? string.Empty,
                VardiyaId = 0,
                VardiyaAciklama = string.Empty,
                Uinfo1 = parametreler.Miktar,
                Uinfo2 = parametreler.AnaBirimMiktar,
                UretimFisSatirReferansi = 0,
                UrunBazliTakip = parametreler.UrunBazliTakipNo ?? 0,
                OlusturanId = kullaniciId,
                OlusturmaTarihi = DateTime.Now,
                SonTuketimTarihi = sonTuketimTarihi
            };
            // The movement list was read before this insert, so the new record is added to it by
            // hand. Otherwise the completed quantity would not include this shipment.
            _velnonix.IsEmriMalzemeHareketiDb.Ekle(isEmriMalzemeHareketiYeni);
            tumIsEmriMalzemeHareketleri.Add(isEmriMalzemeHareketiYeni);
            var tamamlananMiktar = _velnonix.ServiceContext.UretimService.MamulTamamlananMiktariAl(uretimIsEmirleri,
                                                                                               tumIsEmriMalzemeHareketleri);
            uretimMamul.TamamlananMiktar = tamamlananMiktar;
            // A planned quantity of zero gives a rate of zero instead of dividing by zero.
            uretimMamul.TamamlananOran = uretimMamul.Miktar == 0 ? 0 : (100 / uretimMamul.Miktar) * uretimMamul.TamamlananMiktar;
            _velnonix.UretimMamulDb.Guncelle(uretimMamul);
            return isEmriMalzemeHareketiYeni;
        }

        /// <summary>
        /// Records a consumption (Sarf) movement for a consumable line on a started work order. The
        /// caller supplies the movement type. No route, UBT or completion checks are made and no
        /// totals are updated.
        /// </summary>
        public void IsEmriSarfSevkKaydet(int isEmriId, ParcaliUretimTur tur, IsEmriSarfSevkKaydetDTO parametreler, int kullaniciId)
        {
            IsEmri isEmri = _velnonix.IsEmriDb.IdIleBul(isEmriId);

            if (isEmri.Durum != IsEmriDurumu.Basladi)
                throw new InvalidOperationException("Sevk bilgisi girebilmek için iş emri durumunun başladı olması gerekir");

            // The consumable's ERP id is needed to ask MalzemeService for the last-consumption
            // date.
            UretimSarf uretimSarf = _velnonix.UretimSarfDb.IdIleBul(parametreler.UretimSarfId);
            Bolum bolum = parametreler.BolumId > 0 ? _velnonix.BolumDb.IdIleBul(parametreler.BolumId.Value) : null;
            Operator @operator = parametreler.OperatorNo > 0 ? _velnonix.OperatorDb.OperatorNoIleBul(parametreler.OperatorNo.Value) : null;
            Makine makine = parametreler.MakineId > 0 ? _velnonix.MakineDb.IdIleBul(parametreler.MakineId.Value) : null;
            var sonTuketimTarihi = _velnonix.ServiceContext.MalzemeService.UretimdenGirisSonTuketimTarihiAl(isEmri.UretimId, uretimSarf.SarfERPId, DateTime.Now);
            var isEmriMalzemeHareketiYeni = new IsEmriMalzemeHareketi
            {
                UretimId = isEmri.UretimId,
                IsEmriId = isEmriId,
                Tur = tur,
                KayitId = parametreler.UretimSarfId,
                SevkTuru = ParcaliUretimSevkTuru.Sarf,
                Tarih = parametreler.Tarih,
                Miktar = parametreler.Miktar,
                Aciklama = parametreler.Aciklama ?? string.Empty,
                IstasyonId = isEmri.IstasyonId,
                OperasyonId = isEmri.OperasyonId,
                OperasyonSirasi = isEmri.OperasyonSirasi,
                SevkEdilenMiktar = 0,
                RetMiktar = 0,
                RetSebep = string.Empty,
                RetAciklama = string.Empty,
                RevizeMiktar = 0,
                BolumId = bolum?.Id ?? 0,
                BolumAdi = bolum?.Aciklama ?? string.Empty,
                OperatorNo = @operator?.No ?? 0,
                OperatorAdi = @operator?.OperatorAdi ?? string.Empty,
                MakineId = makine?.Id ?? 0,
                MakineAdi = makine?.Aciklama ?? string.Empty,
                VardiyaId = 0,
                VardiyaAciklama = string.Empty,
                Uinfo1 = parametreler.Miktar,
                Uinfo2 = parametreler.AnaBirimMiktar,
                UretimFisSatirReferansi = 0,
                UrunBazliTakip = 0,
                RetTuru = 0,
                OlusturanId = kullaniciId,
                OlusturmaTarihi = DateTime.Now,
                SonTuketimTarihi = sonTuketimTarihi
            };
            _velnonix.IsEmriMalzemeHareketiDb.Ekle(isEmriMalzemeHareketiYeni);
        }
        /// <summary>
        /// Records a reject for a product on a started work order. The rejected amount goes into
        /// RetMiktar with Miktar 0, and the row carries the Sarf shipment type.
        /// </summary>
        public void IsEmriMamulRetKaydet(int isEmriId, IsEmriMamulRetKaydetDTO parametreler, int kullaniciId)
        {
            IsEmri isEmri = _velnonix.IsEmriDb.IdIleBul(isEmriId);

            if (isEmri.Durum != IsEmriDurumu.Basladi)
                throw new InvalidOperationException($"Ret bilgisi girebilmek için iş emri durumunun başladı olması gerekir. Id: {isEmriId}");

            // Rejects are accepted only on YeniUretim work orders, not on revision orders.
            if (isEmri.Islem != IsEmriIslemTuru.YeniUretim)
                throw new InvalidOperationException($"{isEmri.Islem} iş emri türünde ret yapılamaz. Id: {isEmriId}");

            UretimMamul uretimMamul = _velnonix.UretimMamulDb.IdIleBul(parametreler.UretimMamulId);
            Bolum bolum = parametreler.BolumId > 0 ? _velnonix.BolumDb.IdIleBul(parametreler.BolumId.Value) : null;
            Operator @operator = parametreler.OperatorNo > 0 ? _velnonix.OperatorDb.OperatorNoIleBul(parametreler.OperatorNo.Value) : null;
            Makine makine = parametreler.MakineId > 0 ? _velnonix.MakineDb.IdIleBul(parametreler.MakineId.Value) : null;
            var sonTuketimTarihi = _velnonix.ServiceContext.MalzemeService.UretimdenGirisSonTuketimTarihiAl(isEmri.UretimId, uretimMamul.MamulERPId, DateTime.Now);
            var isEmriMalzemeHareketiYeni = new IsEmriMalzemeHareketi
            {
                UretimId = isEmri.UretimId,
                IsEmriId = isEmriId,
                Tur = uretimMamul.Tur == MamulTuru.Mamul ? ParcaliUretimTur.Mamul : ParcaliUretimTur.EkMamul,
                KayitId = parametreler.UretimMamulId,
                SevkTuru = ParcaliUretimSevkTuru.Sarf,
                Tarih = parametreler.Tarih,
                Miktar = 0,
                Aciklama = parametreler.Aciklama ?? string.Empty,
                IstasyonId = isEmri.IstasyonId,
                OperasyonId = isEmri.OperasyonId,
                OperasyonSirasi = isEmri.OperasyonSirasi,
                SevkEdilenMiktar = 0,
                RetMiktar = parametreler.Miktar,
                RetSebep = parametreler.Gerekce,
                RetAciklama = parametreler.GerekceDeger,
                RevizeMiktar = 0,
                BolumId = bolum?.Id ?? 0,
                BolumAdi = bolum?.Aciklama ?? string.Empty,
                OperatorNo = @operator?.No ?? 0,
                OperatorAdi = @operator?.OperatorAdi ?? string.Empty,
                MakineId = makine?.Id ?? 0,
                MakineAdi = makine?.Aciklama ?? string.Empty,
                VardiyaId = 0,
                VardiyaAciklama = string.Empty,
                Uinfo1 = parametreler.Miktar,
                Uinfo2 = parametreler.AnaBirimMiktar,
                UretimFisSatirReferansi = 0,
                UrunBazliTakip = 0,
                RetTuru = parametreler.RetTur,
                OlusturanId = kullaniciId,
                OlusturmaTarihi = DateTime.Now,
                SonTuketimTarihi = sonTuketimTarihi
            };
            _velnonix.IsEmriMalzemeHareketiDb.Ekle(isEmriMalzemeHareketiYeni);
        }

        /// <summary>
        /// Creates revision work orders from a YeniUretim work order, either one copied source
        /// (RevizeTadilat) or every new-production order up to it (RevizeTekrarUretim). Copies are
        /// appended after the highest existing operation sequence with status Beklemede and
        /// RevizeReferansi set to the chosen order.
        /// </summary>
        public void RevizeIsEmirleriniOlustur(int islemYapilanIsEmriId, IsEmriIslemTuru islem)
        {
            IsEmri islemYapilanIsEmri = _velnonix.IsEmriDb.IdIleBul(islemYapilanIsEmriId);
            List<IsEmri> uretimdekiTumIsEmirleri = _velnonix.IsEmriDb.UretimIdIleBul(islemYapilanIsEmri.UretimId);
            if (islemYapilanIsEmri.Islem != IsEmriIslemTuru.YeniUretim)
                throw new InvalidOperationException($"Sadece yeni üretim türündeki iş emirlerinden revize iş emri oluşturulabilir. Id: {islemYapilanIsEmriId}");

            // Each source work order can have at most one revision set of each type; a second
            // request with the same type fails here.
            if (uretimdekiTumIsEmirleri.Any(x => x.Islem == islem && x.RevizeReferansi == islemYapilanIsEmriId))
                throw new InvalidOperationException($"{islem} türünde iş emri mevcut olduğu için tekrar açılamaz. Id: {islemYapilanIsEmriId}");

            // Stays 1 when the chosen order is itself operation 1, so a rework on the first
            // operation copies the first operation again.
            int tadilatIsEmriKaynakSirasi = 1;
            List<IsEmri> kaynakIsEmirleri = new List<IsEmri>();
            if (islem == IsEmriIslemTuru.RevizeTadilat)
            {
                if (islemYapilanIsEmri.OperasyonSirasi != 1) //Not: İlk iş emrinin kaynağı ilk iş emri olmalıdır. İlk iş emrine tekrar tadilat yapılırsa en üstte yine ilk iş emri oluşmalıdır.
                {
                    // The system setting decides the copy source. BirOncekiOperasyon takes the
                    // nearest lower YeniUretim sequence, IlgiliOperasyon the chosen operation
                    // itself, and any other value is rejected.
                    SevkRevizeIsEmriOperasyonSecimi tadilatIsEmriKaynakSecimi = _velnonix.SistemAyarlari.SevkRevizeTadilatIsEmriOperasyonSecim;
                    switch (tadilatIsEmriKaynakSecimi)
                    {
                        case SevkRevizeIsEmriOperasyonSecimi.BirOncekiOperasyon:
                            {
                                // Example: YeniUretim orders at sequences 1 to 5 with sequence 4
                                // chosen. The filter keeps 1 to 3, so the source is 3. If no lower
                                // YeniUretim sequence exists, Max on the empty sequence throws
                                // InvalidOperationException.
                                tadilatIsEmriKaynakSirasi = uretimdekiTumIsEmirleri
                                                            .Where(x => x.Islem == IsEmriIslemTuru.YeniUretim
                                                                        && x.OperasyonSirasi < islemYapilanIsEmri.OperasyonSirasi)
                                                            .Max(x => x.OperasyonSirasi);
                                break;
                            }
                        case SevkRevizeIsEmriOperasyonSecimi.IlgiliOperasyon:
                            {
                                tadilatIsEmriKaynakSirasi = islemYapilanIsEmri.OperasyonSirasi;
                                break;
                            }
                        default:
                            {
                                throw new InvalidOperationException($"SevkRevizeIsEmriOperasyonSecim tanımlı değil: {tadilatIsEmriKaynakSecimi}.");
                            }
                    }
                }
                // Matches on sequence alone, so the first order in the list with that sequence is
                // used whatever its Islem type.
                IsEmri kaynakIsEmriTadilat = uretimdekiTumIsEmirleri.FirstOrDefault(x => x.OperasyonSirasi == tadilatIsEmriKaynakSirasi);
                if (kaynakIsEmriTadilat == null)
                    throw new InvalidOperationException($"Kaynak iş emri bulunamadı. İş Emri Id: {islemYapilanIsEmriId}");
                kaynakIsEmirleri.Add(kaynakIsEmriTadilat);
            }
            else if (islem == IsEmriIslemTuru.RevizeTekrarUretim)
            {
                //Not: Kısmi sevk seçildiğinde seçilen iş emri ve öncesindeki tüm yeni üretim iş emirleri kaynak olarak kopyalanır.
                List<IsEmri> kaynakYeniUretimIsEmirleri = uretimdekiTumIsEmirleri
                                                          .Where(x => x.Islem == IsEmriIslemTuru.YeniUretim && x.OperasyonSirasi <= islemYapilanIsEmri.OperasyonSirasi)
                                                          .ToList();
                kaynakIsEmirleri.AddRange(kaynakYeniUretimIsEmirleri);
            }
            else
            {
                throw new InvalidOperationException($"Revize iş emri oluşturmak için girilen işlem türü tanımlı değil: {islem}.");
            }

            // Numbering continues past every existing order, earlier revisions included. With
            // sequences 1 to 5 present, the copies get 6, 7 and so on, one each via the
            // post-increment below.
            int gradeSiraDevam = uretimdekiTumIsEmirleri.Max(x => x.OperasyonSirasi) + 1;

            foreach (IsEmri kaynakIsEmri in kaynakIsEmirleri)
            {
                // The source's planned duration is kept. The copy starts now and ends now plus
                // that span, e.g. a source running 08:00–10:30 gives a copy ending two and a half
                // hours after creation.
                TimeSpan kaynakIsEmriSure = kaynakIsEmri.BitisTarihi - kaynakIsEmri.BaslangicTarihi;
                var isEmriYeni = new IsEmri
                {
                    UretimId = kaynakIsEmri.UretimId,
                    RotaId = kaynakIsEmri.RotaId,
                    RotaNo = kaynakIsEmri.RotaNo,
                    RotaAdi = kaynakIsEmri.RotaAdi,
                    IstasyonAdi = kaynakIsEmri.IstasyonAdi,
                    IstasyonNo = kaynakIsEmri.IstasyonNo,
                    IstasyonId = kaynakIsEmri.IstasyonId,
                    ISTSEC = kaynakIsEmri.ISTSEC,
                    OperasyonId = kaynakIsEmri.OperasyonId,
                    OperasyonNo = kaynakIsEmri.OperasyonNo,
                    OperasyonAdi = kaynakIsEmri.OperasyonAdi,
                    OperasyonSirasi = gradeSiraDevam++,
                    OperatorIdleri = kaynakIsEmri.OperatorIdleri,
                    SureGun = kaynakIsEmri.SureGun,
                    SureSaat = kaynakIsEmri.SureSaat,
                    SureDakika = kaynakIsEmri.SureDakika,
                    SureSaniye = kaynakIsEmri.SureSaniye,
                    TarifId = kaynakIsEmri.TarifId,
                    TarifIcerik = kaynakIsEmri.TarifIcerik,
                    MiktarBagimlilikDurumAciklamasi = kaynakIsEmri.MiktarBagimlilikDurumAciklamasi,
                    SurecDevamOnay = kaynakIsEmri.SurecDevamOnay,
                    BaslangicTarihi = DateTime.Now,
                    IstasyondaGoruntulenmeTarihi = kaynakIsEmri.IstasyondaGoruntulenmeTarihi,
                    IstasyondaGoruntulenmeTuru = kaynakIsEmri.IstasyondaGoruntulenmeTuru,
                    Durum = IsEmriDurumu.Beklemede,
                    Islem = islem,
                    RevizeReferansi = islemYapilanIsEmriId
                };
                isEmriYeni.BitisTarihi = isEmriYeni.BaslangicTarihi + kaynakIsEmriSure;
                _velnonix.IsEmriDb.Ekle(isEmriYeni);
            }
        }

        /// <summary>
        /// Adds extra consumption for revision orders. Each entry increases the planned quantity of
        /// its consumable line by the entry's amount and is then stored itself; an empty list
        /// changes nothing.
        /// </summary>
        public void RevizeIsEmriEkSarfEkle(List<RevizeIsEmriEkSarf> revizeIsEmriEkSarflar)
        {
            foreach (RevizeIsEmriEkSarf revizeIsEmriEkSarf in revizeIsEmriEkSarflar)
            {
                // The increment is applied one entry at a time, so two entries for the same
                // consumable line each add their amount in turn.
                UretimSarf uretimSarf = _velnonix.UretimSarfDb.IdIleBul(revizeIsEmriEkSarf.UretimSarfId);
                uretimSarf.Miktar += revizeIsEmriEkSarf.Miktar;
                _velnonix.UretimSarfDb.Guncelle(uretimSarf);
                _velnonix.RevizeIsEmriEkSarfDb.Ekle(revizeIsEmriEkSarf);
            }
        }

        /// <summary>
        /// Lists the movements a shipment on this work order can use as its UBT. These are
        /// movements of the same production and product record from other work orders that carry a
        /// UBT number, keeping only the newest row per number.
        /// </summary>
        public List<IsEmriMalzemeHareketi> UBTSecimListeBul(int isEmriId, int uretimMamulId)
        {
            IsEmri isEmri = _velnonix.IsEmriDb.IdIleBul(isEmriId);

            // Sorting by Id descending before grouping makes First() in each group the highest-Id,
            // i.e. latest, movement for that UBT number. LINQ to Objects grouping keeps element
            // order, and the ToList before it makes the grouping run in memory.
            var result = _velnonix.IsEmriMalzemeHareketiDb.UretimIdIleBul(isEmri.UretimId)
                         .Where(x => x.IsEmriId != isEmriId && x.KayitId == uretimMamulId && x.UrunBazliTakip > 0)
                        .OrderByDescending(x => x.Id)
                        .ToList()
                        .GroupBy(x => x.UrunBazliTakip)
                        .Select(x => x.First()).ToList();
            return result;
        }
    }
}
