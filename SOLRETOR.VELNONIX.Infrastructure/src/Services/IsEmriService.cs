/*
 * Changes work order status and keeps the related records in line, and also builds station-facing
 * views of work orders and recalculates or checks the timing on movement records. A status change
 * checks its preconditions and writes a new status movement row, with the time elapsed since the
 * previous row. It then recomputes the order's active and passive totals from the full movement
 * history and saves the order. After that it sets the order's machines and its production and
 * sends a notification. The list and total methods share one view-building query. The recompute
 * and date-check methods work on movement lists the caller passes in. All reads and writes go
 * through the unit-of-work field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    /// <summary>
    /// İş Emri Durumunu, operasyon sonlandırma davranışını değiştirir. 
    /// </summary>
    public class IsEmriService
    {
        /// <summary>
        /// Single access point for repositories, system settings, the ERP firm context and the
        /// sibling services (machine, production, notification) used below; nothing in this class
        /// holds other state.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<IsEmriService> _logger;

        #region Constructors
        public IsEmriService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<IsEmriService>();
        }
        #endregion

        #region Is Emri Durum Metodları
        /// <summary>
        /// Resolves the work order by id and hands it to the overload, throwing
        /// InvalidOperationException when no record is found, so id-based callers get the same
        /// checks and side effects as callers holding the entity.
        /// </summary>
        public void IsEmriDurumunuDegistir(int isEmriId, IsEmriDurumu durum, GerekceGirDTO gerekce, List<int> isEmriMakineIdler, int kullaniciId)
        {
            var isEmri = _velnonix.IsEmriDb.IdIleBul(isEmriId);
            if (isEmri == null)
            {
                throw new InvalidOperationException(string.Format("İş emri bulunamadı. İş Emri Id: {0}", isEmriId));
            }
            IsEmriDurumunuDegistir(isEmri, durum, gerekce, isEmriMakineIdler, kullaniciId);
        }
        /// <summary>
        /// İs emrinin durumunu parametre olarak gönderilen durum değişkenine göre değiştirir ve ilgili makinelerin durumlarını değiştirir
        /// </summary>
        /// <param name="isEmri">Durumu değiştirilecek olan iş emri</param>
        /// <param name="durum">Set edilecek durum</param>
        public void IsEmriDurumunuDegistir(IsEmri isEmri, IsEmriDurumu durum, GerekceGirDTO gerekce, List<int> isEmriMakineIdler, int kullaniciId)
        {
            // Steps run in a fixed order: validate, build and insert the movement row, set the
            // status, recompute totals, save the order, update machines, start the production if
            // needed, then notify. A throw during validation leaves nothing written.
            _logger.LogInformation(string.Format("İş emri durum bilgisi '{0}' olarak değiştiriliyor. Id: {1}", durum, isEmri.Id));

            // Movement rows are keyed by the work order's Id, so an unsaved order (Id 0) cannot
            // get a history row.
            if (isEmri.Id == 0)
            {
                throw new InvalidOperationException("İş emri kaydedilmeden durum değiştirilemez");
            }
            // A transition to the status the order already has is rejected, so every recorded
            // movement marks an actual change and no zero-length repeat rows appear.
            if (isEmri.Durum == durum)
            {
                throw new InvalidOperationException(string.Format("İş emri durumu zaten '{0}' durumunda olduğu için işlem yapılamaz", durum));
            }

            // Başlat yeya devam ettir durumundaki ürenim durumu 'tamamlandi' ise hata vermeli!
            if (durum == IsEmriDurumu.Basladi)
            {
                // A missing production record does not block the start here; the production
                // lookup after the machine updates skips it as well.
                var uretim = _velnonix.UretimDb.IdIleBul(isEmri.UretimId);
                if (uretim != null && uretim.Durum == UretimDurumu.Tamamlandi)
                {
                    throw new InvalidOperationException(uretim.UretimNo +" numaralı üretim emri tamamlandı durumunda olduğu için iş emri başlatılamaz");
                }
            }

            if (durum == IsEmriDurumu.Tamamlandi)
            {
                // A new-production order can only complete after the repository reports that all
                // revision orders tied to it are complete; otherwise the completion throws.
                if (isEmri.Islem == IsEmriIslemTuru.YeniUretim)
                {
                    var revizeIsEmirleriTamamlandiMi = _velnonix.IsEmriDb.IsEmrineAitRevizeIsEmirleriTamamlandiMi(isEmri.Id);
                    if (!revizeIsEmirleriTamamlandiMi)
                    {
                        throw new InvalidOperationException("İş emrine ait revize iş emri olduğu için bu iş emri tamamlanamaz");
                    }
                }
                else if (isEmri.Islem == IsEmriIslemTuru.RevizeTadilat || isEmri.Islem == IsEmriIslemTuru.RevizeTekrarUretim)
                {
                    // Revision orders (rework or repeat production) need at least one material
                    // movement row, meaning a quantity was entered, before they can complete; an
                    // empty list throws.
                    var malzemeHareketleri = _velnonix.IsEmriMalzemeHareketiDb.IsEmriIdIleBul(isEmri.Id);
                    if (malzemeHareketleri.Count == 0)
                    {
                        throw new InvalidOperationException("Revize iş emrinin tamamlanabilmesi için miktar girişinin olması gerekir");
                    }
                }
            }
            // The latest movement is read before the new row is inserted, so it is the true
            // previous row and gives the start point for the elapsed time.
            var sonIsemriDurumHareket = _velnonix.IsEmriDurumHareketiDb.SonIsEmriDurumHareketiniBul(isEmri.Id);

            var filtre = new IsEmriDurumHareketiFiltre();
            filtre.IsEmriId = isEmri.Id;
            // The full history is loaded before the insert; the new row is appended to this
            // in-memory list later, so the totals include it without a second query.
            var isEmriHareketleri = _velnonix.IsEmriDurumHareketiDb.Bul(filtre);
            // The new row copies route, operation, station, operator and shift values from the
            // order as they are now, so the history keeps them even if the order changes later.
            var isEmriDurumHareket = new IsEmriDurumHareketi();
            isEmriDurumHareket.IsEmriId = isEmri.Id;
            isEmriDurumHareket.UretimId = isEmri.UretimId;
            isEmriDurumHareket.Tarih = DateTime.Now;
            isEmriDurumHareket.Islem = durum;
            isEmriDurumHareket.Aciklama = durum.ToDisplayString();
            // Placeholder only; both branches below overwrite the elapsed-time kind.
            isEmriDurumHareket.GecenZamanTuru = OperasyonIslemGecenZamanTuru.Bekleme;
            isEmriDurumHareket.RotaId = isEmri.RotaId;
            isEmriDurumHareket.RotaNo = isEmri.RotaNo;
            isEmriDurumHareket.RotaAdi = isEmri.RotaAdi;
            isEmriDurumHareket.OperasyonId = isEmri.OperasyonId;
            isEmriDurumHareket.OperasyonNo = isEmri.OperasyonNo;
            isEmriDurumHareket.OperasyonAdi = isEmri.OperasyonAdi;
            isEmriDurumHareket.OperasyonSirasi = isEmri.OperasyonSirasi;
            isEmriDurumHareket.IstasyonId = isEmri.IstasyonId;
            isEmriDurumHareket.IstasyonNo = isEmri.IstasyonNo;
            isEmriDurumHareket.IstasyonAdi = isEmri.IstasyonAdi;
            isEmriDurumHareket.KullaniciId = kullaniciId;
            isEmriDurumHareket.OperatorIdleri = isEmri.OperatorIdleri;
            // A null reason, as passed by TumIsEmirleriniTamamlandiYap, is stored as empty strings
            // rather than nulls.
            isEmriDurumHareket.Gerekce = gerekce?.Gerekce ?? string.Empty;
            isEmriDurumHareket.GerekceDeger = gerekce?.GerekceDeger ?? string.Empty;
            isEmriDurumHareket.GVARDIYA = isEmri.VardiyaId;

            if (sonIsemriDurumHareket != null)
            {
                // The kind describes the interval that is just ending, so it follows the previous
                // row's status, not the new one. For example, previous Basladi at 08:00 and now
                // Durduruldu at 10:30 gives a Calisma row of 2 h 30 min.
                switch (sonIsemriDurumHareket.Islem)
                {
                    case IsEmriDurumu.Basladi:
                        isEmriDurumHareket.GecenZamanTuru = OperasyonIslemGecenZamanTuru.Calisma;
                        break;
                    case IsEmriDurumu.IstasyonKapali:
                        isEmriDurumHareket.GecenZamanTuru = OperasyonIslemGecenZamanTuru.PasifIstasyonKapali;
                        break;
                    default:
                        isEmriDurumHareket.GecenZamanTuru = OperasyonIslemGecenZamanTuru.Bekleme;
                        break;
                }

                // The span is split into its TimeSpan components, with hours 0–23, minutes and
                // seconds 0–59. For example, 1 day 3:05:10 is stored as SureGun 1, SureSaat 3,
                // SureDakika 5, SureSaniye 10.
                var durumSaati = isEmriDurumHareket.Tarih - sonIsemriDurumHareket.Tarih;
                isEmriDurumHareket.SureGun = durumSaati.Days;
                isEmriDurumHareket.SureSaat = durumSaati.Hours;
                isEmriDurumHareket.SureDakika = durumSaati.Minutes;
                isEmriDurumHareket.SureSaniye = durumSaati.Seconds;

                // Operasyon daha önce hiç başlamamış ise bu alanları boş olarak geri dönmeliyiz. UI da bu alanlara göre Operasyon başlamadı/sonlandırılmadı bilgisi gösterilyor.
                if (!_velnonix.IsEmriDurumHareketiDb.IsEmrininBasladiDurumHareketiVarMi(isEmri.Id))
                {
                    // Only the four duration fields are cleared; the elapsed-time kind chosen
                    // above is kept.
                    isEmriDurumHareket.SureGun = 0;
                    isEmriDurumHareket.SureSaat = 0;
                    isEmriDurumHareket.SureDakika = 0;
                    isEmriDurumHareket.SureSaniye = 0;
                    _logger.LogWarning(string.Format("Operasyon daha önce hiç başlamadığı için süre bilgisi silindi. Id: {0}", isEmri.Id));
                }
            }
            else
            {
                // With no earlier movement there is no interval to measure, so the first row gets
                // the station-closed kind and its duration fields are not set here.
                isEmriDurumHareket.GecenZamanTuru = OperasyonIslemGecenZamanTuru.PasifIstasyonKapali;
            }

            // The row is inserted before the order is updated, so the history holds the transition
            // even though the totals are computed from the in-memory list.
            _velnonix.IsEmriDurumHareketiDb.Ekle(isEmriDurumHareket);
            isEmriHareketleri.Add(isEmriDurumHareket);

            // The status is set before the totals and the save, so one Guncelle call persists
            // both.
            isEmri.Durum = durum;

            // Totals are recomputed over the previous rows plus the new one; the list is never
            // empty here, which the Max inside the helper requires.
            IsEmriSureleriGuncelle(isEmri, isEmriHareketleri);

            _velnonix.IsEmriDb.Guncelle(isEmri);

            // All machine rows linked to this order, used to build the id list for non-start
            // transitions.
            var isEmriMakineler = _velnonix.IsEmriMakineDb.IsEmriIdIleBul(isEmri.Id);

            // DİKKAT Durduruldu, Parka alındı, Istasyonu kapatıldı durumuna geçişte makine listesi sadece ilgili işemrine ait makineleri içecek şekilde oluşturlmalıdır.
            // İş emri başçadı durumuna alındığında ise tüm makinelerini durumunu değiştirmek lazım.
            if (durum != IsEmriDurumu.Basladi)
            {
                // For every target status other than Basladi, the caller's id list is replaced by
                // all of this order's machine rows. For Basladi, the caller's list is used as
                // given.
                isEmriMakineIdler = isEmriMakineler.Select(x => x.Id).ToList();
            }

            // iş emrine ait makineleri ve üretim emrinin makinesini durumu başlıyor ya da duruyor yap, stok duruyorsa boş geçiyor
            foreach (var isEmriMakineId in isEmriMakineIdler)
            {
                // Only two machine states are produced: Basladi maps to machine Basladi, and every
                // other order status, including Tamamlandi and Park, maps to Durdu.
                var makineDurumu = durum == IsEmriDurumu.Basladi ? MakineDurumu.Basladi : MakineDurumu.Durdu;
                _velnonix.ServiceContext.MakineService.IsEmriMakineDurumunuDegistir(isEmriMakineId, makineDurumu, kullaniciId);
            }

            if(durum == IsEmriDurumu.Basladi)
            {
                // The production is read again here; it moves to started only when it is waiting
                // or stopped.
                var uretim = _velnonix.UretimDb.IdIleBul(isEmri.UretimId);
                // A missing production is skipped, as in the check above. Only waiting and
                // stopped productions are moved to started. A production that is already started
                // or completed is left unchanged.
                if(uretim != null && (uretim.Durum == UretimDurumu.Beklemede || uretim.Durum == UretimDurumu.Durduruldu))
                {
                    // The production status change itself is delegated to the production service.
                    _velnonix.ServiceContext.UretimService.UretimDurumunuDegistir(uretim.Id, UretimDurumu.Basladi);
                }
            }

            _logger.LogInformation(string.Format("İş emri durum bilgisi '{0}' olarak değiştirildi. Id: {1}", durum, isEmri.Id));
            // Each supported status sends its own notification; Beklemede goes through the
            // IsEmriIptalEdildi notification. Any other status throws NotImplementedException, but
            // only after the movement row, order, machines and production have already been
            // written.
            switch (durum)
            {
                case IsEmriDurumu.Beklemede:
                    _velnonix.ServiceContext.NotificationService.IsEmriIptalEdildi(isEmri.Id, "İş emri bekleme durumuna alındı", kullaniciId);
                    break;
                case IsEmriDurumu.Basladi:
                    _velnonix.ServiceContext.NotificationService.IsEmriBaslatildi(isEmri.Id, "İş emri başladı durumuna alındı", kullaniciId);
                    break;
                case IsEmriDurumu.Tamamlandi:
                    _velnonix.ServiceContext.NotificationService.IsEmriTamamlandi(isEmri.Id, "İş emri tamamlandı durumuna alındı", kullaniciId);
                    break;
                case IsEmriDurumu.Durduruldu:
                    _velnonix.ServiceContext.NotificationService.IsEmriDurduruldu(isEmri.Id, "İş emri durduruldu durumuna alındı", kullaniciId);
                    break;
                case IsEmriDurumu.Park:
                    _velnonix.ServiceContext.NotificationService.IsEmriParkaAlindi(isEmri.Id, "İş emri park durumuna alındı", kullaniciId);
                    break;
                case IsEmriDurumu.IstasyonKapali:
                    _velnonix.ServiceContext.NotificationService.IsEmriIstasyonuKapatildi(isEmri.Id, "İş emri istasyon kapalı durumuna alındı", kullaniciId);
                    break;
                default:
                    throw new NotImplementedException(string.Format("Notification için iş emri durumu tanımlı değil. Durum: {0}.", durum));
            }
        }

        /// <summary>
        /// Completes every not-yet-completed order of a production, passing all of that order's
        /// machine ids and no reason. Each order goes through the full status-change checks, so the
        /// first failing order throws and stops the loop, while orders before it stay completed.
        /// </summary>
        public void TumIsEmirleriniTamamlandiYap(int uretimId, int kullaniciId)
        {
            var isEmirleri = _velnonix.IsEmriDb.UretimIdIleBul(uretimId);
            foreach (var emir in isEmirleri)
            {
                if (emir.Durum != IsEmriDurumu.Tamamlandi)
                {
                    var isEmriMakineIdler = _velnonix.IsEmriMakineDb.IsEmriIdIleBul(emir.Id).Select(x => x.Id).ToList();
                    IsEmriDurumunuDegistir(emir, IsEmriDurumu.Tamamlandi, null, isEmriMakineIdler, kullaniciId);
                }
            }
        }
        #endregion

        #region Is Emri Filtreleme Metodları
        /// <summary>
        /// Varsayılan parametrelerle filtrelenmiş iş emirlerini bulur.
        /// </summary>
        /// <returns>İş emirleri listesi</returns>
        public List<IstasyonIsEmriViewModel> IstasyonIsEmirleriniBul(int firmaNo, short donemNo, IsEmriFiltre filtre, int? kullaniciId)
        {
            // For user ids above 1, the station and operation ids assigned to the user are
            // appended to the filter; a null id fails the lifted comparison and skips this. The
            // filter object is modified in place, so the caller's instance keeps the added ids.
            if (kullaniciId > 1)
            {
                var istasyonlar = _velnonix.KullaniciIstasyonDb.KullaniciIdIleBul(kullaniciId.Value);
                if (istasyonlar.Count > 0)
                {
                    filtre.IstasyonIdler.AddRange(istasyonlar.Select(x => x.IstasyonId));
                }

                var operasyonlar = _velnonix.KullaniciOperasyonDb.KullaniciIdIleBul(kullaniciId.Value);
                if (operasyonlar.Count > 0)
                {
                    filtre.OperasyonIdler.AddRange(operasyonlar.Select(x => x.OperasyonId));
                }
            }

            // A single repository query returns the orders with their production, machines, route
            // and operation navigation data used below.
            var isEmirleri = _velnonix.IsEmriDb.IstasyonIsEmirleriniBul(firmaNo, donemNo, filtre);
            var result = new List<IstasyonIsEmriViewModel>();

            // The operator list is loaded once and reused to turn each order's operator ids into
            // names.
            var operatorler = _velnonix.OperatorDb.Listele();

            // Recipe ids are taken only from productions with a non-blank recipe code. ReceteId is
            // a string, deduplicated and then parsed with int.Parse, so a non-numeric value throws
            // FormatException.
            var receteIdler = isEmirleri.Where(x => !string.IsNullOrWhiteSpace(x.Uretim.ReceteKodu)).Select(x => x.Uretim.ReceteId).Distinct().Select<string, int>(int.Parse).ToList();
            // All needed recipes come from one batch query and are keyed by Id, so each row later
            // needs only a dictionary lookup.
            var receteler = _velnonix.ReceteDb.Bul(Convert.ToInt16(firmaNo), new ReceteFiltre { Idler = receteIdler });
            var receteDict = receteler.ToDictionary(x => x.Id);

            // ERP item ids for the products of all loaded productions are fetched in one call
            // through the firm context. The dictionary is keyed by LOGICALREF, and ToDictionary
            // throws ArgumentException if a key repeats.
            var mamulIdler = isEmirleri.SelectMany(x => x.Uretim.Mamuller).Select(m => m.MamulERPId).Distinct().ToList();
            var mamuller = _velnonix.ErpContext.GetFirmContext(Convert.ToInt16(firmaNo)).ITEMS.Bul(new Logo.Filters.MalzemeFiltre { Idler = mamulIdler });
            var mamulDict = mamuller.ToDictionary(x => x.LOGICALREF);

            foreach (var isEmri in isEmirleri)
            {
                var makineler = new List<IstasyonIsEmriMakineViewModel>();
                var makinelerAdlar = new List<string>();
                // Each linked machine becomes a view row, and its description is collected for the
                // comma-joined name text.
                foreach (var makine in isEmri.Makineler)
                {
                    makineler.Add(new IstasyonIsEmriMakineViewModel()
                    {
                        Id = makine.Id,
                        IsEmriId = makine.IsEmriId,
                        MakineId = makine.MakineId,
                        MakineKod = makine.Makine.Kod,
                        MakineAciklama = makine.Makine.Aciklama,
                        DevirHizi = makine.DevirHizi,
                        UretimCarpani = makine.UretimCarpani,
                        Kapasite = makine.Kapasite
                    });

                    makinelerAdlar.Add(makine.Makine.Aciklama);
                }
                // For example, machines described as "Press A" and "Press B" give "Press A, Press
                // B"; an order with no machines gives an empty string.
                var makineAdlari = string.Join(", ", makinelerAdlar);
                var revizeIsEmriMi = false;
                // For repeat-production revisions, the first order in the same production with the
                // same revision reference is found, and the current order can itself be that
                // match. The flag is true when both share the operation sequence.
                if (isEmri.Islem == IsEmriIslemTuru.RevizeTekrarUretim)
                {
                    var kabulIsEmri = isEmri.Uretim.IsEmirleri.Where(x => x.RevizeReferansi == isEmri.RevizeReferansi).ToList().FirstOrDefault();
                    if (kabulIsEmri != null)
                    {
                        revizeIsEmriMi = isEmri.OperasyonSirasi == kabulIsEmri.OperasyonSirasi;
                    }
                }

                // Only the production's first product is shown. When the production has no
                // products, no row is added for the order, so such orders are missing from the
                // result and from both total methods.
                var uretimMamul = isEmri.Uretim.Mamuller.FirstOrDefault();
                // A product with no ERP item in the dictionary falls back to a new empty ERP item
                // object, so its special-code fields come from that fresh instance.
                var mamulDetay = uretimMamul != null && mamulDict.TryGetValue(uretimMamul.MamulERPId, out var mamul) ? mamul : new Logo.Models.LG_FFF_ITEMS();
                // A blank recipe code gives an empty Recete. Otherwise the dictionary indexer is
                // used, and it throws KeyNotFoundException if the batch query did not return that
                // id.
                var recete = string.IsNullOrWhiteSpace(isEmri.Uretim.ReceteKodu) ? new Recete() : receteDict[Convert.ToInt32(isEmri.Uretim.ReceteId)];
                if (uretimMamul != null)
                {
                    // Quantity figures (completed, to complete, shipped, rejected, revised) are
                    // read per order and product, one query per row.
                    var mamulMiktarBilgisi = _velnonix.IsEmriMalzemeHareketiDb.IsEmriMamulMiktarBilgisiAl(isEmri.Id, uretimMamul.Id);
                    // The completion percentage is 100 divided by the planned quantity, then
                    // multiplied by the completed quantity, and a planned quantity of 0 gives 0.
                    // With decimal quantities, 200 planned and 50 completed gives 25. The
                    // main-production description also costs one production query per row.
                    var istasyonIsEmri = new IstasyonIsEmriViewModel
                    {
                        Id = isEmri.Id,
                        RotaId = isEmri.RotaId,
                        RotaNo = isEmri.RotaNo,
                        RotaAdi = isEmri.RotaAdi,
                        RotaSurecliMi = isEmri.Rota.SurecTuru == RotaSurecTuru.Surecli,
                        OperasyonId = isEmri.OperasyonId,
                        OperasyonNo = isEmri.OperasyonNo,
                        OperasyonAdi = isEmri.OperasyonAdi,
                        OperasyonSirasi = isEmri.OperasyonSirasi,
                        IstasyonId = isEmri.IstasyonId,
                        IstasyonNo = isEmri.IstasyonNo,
                        IstasyonAdi = isEmri.IstasyonAdi,
                        Durum = isEmri.Durum,
                        Islem = isEmri.Islem,
                        KabulIslemindeSarflariGuncellemekIcinSor = isEmri.Islem == IsEmriIslemTuru.RevizeTadilat || revizeIsEmriMi,
                        PlanlananSureSaat = isEmri.SureSaat,
                        PlanlananSureDakika = isEmri.SureDakika,
                        PlanlananSureSaniye = isEmri.SureSaniye,
                        AktifSureSaat = isEmri.AktifSaat,
                        AktifSureDakika = isEmri.AktifDakika,
                        AktifSureSaniye = isEmri.AktifSaniye,
                        PasifSureSaat = isEmri.PasifSaat,
                        PasifSureDakika = isEmri.PasifDakika,
                        PasifSureSaniye = isEmri.PasifSaniye,
                        OperatorIdleri = isEmri.OperatorIdleri,
                        MamulId = uretimMamul.Id,
                        MamulErpId = uretimMamul.MamulERPId,
                        MamulKodu = uretimMamul.MamulKodu,
                        MamulAciklamasi = uretimMamul.MamulAciklamasi,
                        MamulAciklamasi2 = uretimMamul.MamulAciklamasi2,
                        MamulAciklamasi3 = uretimMamul.MamulAciklamasi3,
                        MamulMiktari = uretimMamul.Miktar,
                        MamulTamamlananMiktar = mamulMiktarBilgisi.TamamlananMiktar,
                        MamulTamamlananOran = uretimMamul.Miktar == 0 ? 0 : (100 / uretimMamul.Miktar) * mamulMiktarBilgisi.TamamlananMiktar,
                        MamulTamamlanmasiGerekenMiktar = mamulMiktarBilgisi.TamamlanmasiGerekenMiktar,
                        MamulSevkEdilenMiktar = mamulMiktarBilgisi.SevkEdilenMiktar,
                        MamulRetEdilenMiktar = mamulMiktarBilgisi.RetEdilenMiktar,
                        MamulRevizeEdilenMiktar = mamulMiktarBilgisi.RevizeEdilenMiktar,
                        MamulRevizeEdilmesiGerekenMiktar = mamulMiktarBilgisi.RevizeEdilmesiGerekenMiktar,
                        MamulBirimSetiId = uretimMamul.BirimSetiId,
                        MamulBirimId = uretimMamul.BirimId,
                        MamulBirimi = uretimMamul.Birim,
                        MamulAmbari = uretimMamul.Ambar,
                        MamulOzelKod1 = mamulDetay.SPECODE,
                        MamulOzelKod2 = mamulDetay.SPECODE2,
                        MamulOzelKod3 = mamulDetay.SPECODE3,
                        MamulOzelKod4 = mamulDetay.SPECODE4,
                        MamulOzelKod5 = mamulDetay.SPECODE5,
                        TarifId = isEmri.Tarif?.Id,
                        TarifKod = isEmri.Tarif?.Kod ?? string.Empty,
                        TarifIcerik = isEmri.TarifIcerik,
                        UretimId = isEmri.UretimId,
                        UretimKayitTarihi = isEmri.Uretim.KayitTarihi,
                        UretimBaslangicTarihi = isEmri.Uretim.BaslangicTarihi,
                        UretimBaslangicSaati = isEmri.Uretim.BaslangicSaati,
                        UretimBitisTarihi = isEmri.Uretim.BitisTarihi,
                        UretimBitisSaati = isEmri.Uretim.BitisSaati,
                        UretimTerminTarihi = isEmri.Uretim.TerminTarihi,
                        AnaUretimNo = isEmri.Uretim.AnaUretimNo ?? string.Empty,
                        AnaUretimAciklamasi = _velnonix.UretimDb.Bul(firmaNo, donemNo, new UretimFiltre { UretimNo = isEmri.Uretim.AnaUretimNo }).FirstOrDefault()?.UretimAciklamasi ?? string.Empty,
                        UstUretimId = isEmri.Uretim.UstUretimId,
                        UstUretimNo = isEmri.Uretim.UstUretim?.UretimNo ?? string.Empty,
                        UstUretimAciklamasi = isEmri.Uretim.UstUretim?.UretimAciklamasi ?? string.Empty,
                        UretimNo = isEmri.Uretim.UretimNo,
                        UretimBelgeNo = isEmri.Uretim.BelgeNo,
                        UretimAciklamasi = isEmri.Uretim.UretimAciklamasi,
                        UretimEkAciklama = isEmri.Uretim.EkAciklama,
                        ReceteKodu = isEmri.Uretim.ReceteKodu,
                        ReceteAciklamasi = isEmri.Uretim.ReceteAciklamasi,
                        ReceteOzelKod1 = recete.OzelKod1,
                        ReceteOzelKod2 = recete.OzelKod2,
                        ReceteOzelKod3 = recete.OzelKod3,
                        Isyeri = isEmri.Uretim.Isyeri,
                        SiparisNo = isEmri.Uretim.SiparisNo,
                        CariKod = isEmri.Uretim.CariKod,
                        CariUnvan = isEmri.Uretim.CariUnvan,
                        ProjeKodu = isEmri.Uretim.ProjeKodu,
                        ProjeCariUnvan = isEmri.Uretim.SOLRETORProje?.Cari ?? string.Empty,
                        DokumanIzlemeNo = isEmri.Uretim.DokumanIzlemeNo,
                        DepoKontrol = isEmri.Uretim.DepoKontrol,
                        SurecDevamOnay = isEmri.SurecDevamOnay,
                        KaliteKontrolZorunluluguUretimdenGiris = isEmri.Operasyon.KaliteKontrolZorunluluguUretimdenGiris,
                        KaliteKontrolZorunluluguIsEmriTamamlama = isEmri.Operasyon.KaliteKontrolZorunluluguIsEmriTamamlama == 1,
                        KaliteKontrolSonuc = isEmri.KaliteKontrolSonuc,
                        ReceteOnayi = isEmri.Uretim.ReceteOnayi,
                        DosyaVeriTabani = isEmri.Uretim.DosyaVeritabani,
                        Makineler = makineler,
                        IsEmriExtraAciklama = isEmri.ExtraAciklama,
                        MamulEkAciklama = uretimMamul.EkAciklama,
                        UretimStatu = isEmri.Uretim.Statu?.Aciklama ?? string.Empty,
                        IsEmriStatu = isEmri.Statu?.Aciklama ?? string.Empty,
                        MakineAdlari = makineAdlari,
                        OperatorAdlari = _velnonix.OperatorDb.OperatorReferanslariniIsimlereCevir(isEmri.OperatorIdleri, operatorler),
                        IstasyondaGoruntulenmeTuru = isEmri.IstasyondaGoruntulenmeTuru,
                        IstasyondaGoruntulenmeTarihi = isEmri.IstasyondaGoruntulenmeTarihi
                    };
                    // Only orders that passed the product check reach this point.
                    result.Add(istasyonIsEmri);
                }
            }

            // Rows come back in the repository's order for the orders.
            return result;
        }
        #endregion

        #region Gerceklesme Metodları
        /// <summary>
        /// Sums durations by elapsed-time kind: Calisma rows go into the active totals and Bekleme
        /// rows into the passive totals. PasifIstasyonKapali rows are in neither, and the latest
        /// row date becomes SonHareketTarihi.
        /// </summary>
        private void IsEmriSureleriGuncelle(IsEmri isEmri, List<IsEmriDurumHareketi> isEmriHareketleri)
        {
            var aktifHareketler = isEmriHareketleri.Where(x => x.GecenZamanTuru == OperasyonIslemGecenZamanTuru.Calisma);
            var pasifHareketler = isEmriHareketleri.Where(x => x.GecenZamanTuru == OperasyonIslemGecenZamanTuru.Bekleme);
            // Max throws InvalidOperationException on an empty list; both callers make sure at
            // least one row is present.
            var sonHareketTarihi = isEmriHareketleri.Max(x => x.Tarih);

            // Days are turned into hours before summing, but minutes and seconds are summed
            // without carrying. For example, rows of 1 d 2 h 40 min and 5 h 40 min give 31 hours
            // and 80 minutes.
            var aktifSaat = (aktifHareketler.Sum(x => x.SureGun) * 24) + aktifHareketler.Sum(x => x.SureSaat);
            var aktifDakka = aktifHareketler.Sum(x => x.SureDakika);
            var aktifSaniye = aktifHareketler.Sum(x => x.SureSaniye);

            var pasifSaat = (pasifHareketler.Sum(x => x.SureGun) * 24) + pasifHareketler.Sum(x => x.SureSaat);
            var pasifDakika = pasifHareketler.Sum(x => x.SureDakika);
            var pasifSaniye = pasifHareketler.Sum(x => x.SureSaniye);

            isEmri.AktifSaat = aktifSaat;
            isEmri.AktifDakika = aktifDakka;
            isEmri.AktifSaniye = aktifSaniye;
            isEmri.PasifSaat = pasifSaat;
            isEmri.PasifDakika = pasifDakika;
            isEmri.PasifSaniye = pasifSaniye;
            isEmri.SonHareketTarihi = sonHareketTarihi;

        }
        /// <summary>
        /// İş emrinin tamamlanabilir olup olmadığını kontrol eder
        /// </summary>
        public bool IsEmriTamamlanabilirMi(int uretimId, int isEmriId)
        {
            // The result defaults to true, and the system setting chooses which record must exist;
            // a level outside the three handled cases leaves it true.
            bool tamamlanabilirMi = true;
            switch (_velnonix.SistemAyarlari.IsEmriTamamlamaKontrolSeviye)
            {
                case IsEmriTamamlamaKontrolSeviye.UretimdenGiris:
                    // Work-order level: at least one material movement row must exist for this
                    // order.
                    tamamlanabilirMi = _velnonix.IsEmriMalzemeHareketiDb.IsEmriIdIleBul(isEmriId).Count > 0;
                    break;
                case IsEmriTamamlamaKontrolSeviye.Sevk:
                    // Production level: at least one receipt line must exist for the whole
                    // production, whichever order is asked about.
                    tamamlanabilirMi = _velnonix.UretimFisSatirDb.UretimIdIleBul(uretimId).Count > 0;
                    break;
                case IsEmriTamamlamaKontrolSeviye.ErpFisi:
                    // Same as the previous level, but only lines already linked to an ERP slip
                    // (ErpFisId not 0) count.
                    tamamlanabilirMi = _velnonix.UretimFisSatirDb.UretimIdIleBul(uretimId).Where(x => x.ErpFisId != 0).Count() > 0;
                    break;
            }

            return tamamlanabilirMi;
        }

        /// <summary>
        /// İş emirlerinin toplamlarını hesaplar.
        /// </summary>
        /// <returns>Operasyonlar aşamasındaki iş emirlerinin toplamları</returns>
        public List<IsEmriUretimToplamBilgisi> IstasyonIsEmirleriToplamlariniBul(int firmaNo, short donemNo, IsEmriFiltre filtre, int? kullaniciId)
        {
            // For user ids above 0, the user's station and operation ids are added to the filter,
            // and the same filter and user id are then passed to the view query.
            if (kullaniciId > 0)
            {
                var istasyonlar = _velnonix.KullaniciIstasyonDb.KullaniciIdIleBul(kullaniciId.Value);
                if (istasyonlar.Count > 0)
                {
                    filtre.IstasyonIdler.AddRange(istasyonlar.Select(x => x.IstasyonId));
                }

                var operasyonlar = _velnonix.KullaniciOperasyonDb.KullaniciIdIleBul(kullaniciId.Value);
                if (operasyonlar.Count > 0)
                {
                    filtre.OperasyonIdler.AddRange(operasyonlar.Select(x => x.OperasyonId));
                }
            }            

            // The totals are built on the station view list, so only orders that have a production
            // product are counted.
            var isEmirleri = IstasyonIsEmirleriniBul(firmaNo, donemNo, filtre, kullaniciId);
            var result = new List<IsEmriUretimToplamBilgisi>();
            // Sorting before grouping returns the groups in ascending station id order, and each
            // group's first row supplies the code and name.
            foreach (var grup in isEmirleri.OrderBy(x => x.IstasyonId).GroupBy(x => x.IstasyonId))
            {
                // Five statuses are counted; orders in IstasyonKapali are not, so the counts can
                // add up to less than the group size.
                result.Add(new IsEmriUretimToplamBilgisi
                {
                    Id = grup.Key,
                    Kod = grup.First().IstasyonNo.ToString(),
                    Aciklama = grup.First().IstasyonAdi,
                    Beklemede = grup.Count(x => x.Durum == IsEmriDurumu.Beklemede),
                    Basladi = grup.Count(x => x.Durum == IsEmriDurumu.Basladi),
                    Tamamlandi = grup.Count(x => x.Durum == IsEmriDurumu.Tamamlandi),
                    Durduruldu = grup.Count(x => x.Durum == IsEmriDurumu.Durduruldu),
                    Park = grup.Count(x => x.Durum == IsEmriDurumu.Park)
                });
            }

            return result;
        }

        /// <summary>
        /// Same filtering and counting as the station totals, grouped by operation id and labelled
        /// with operation number and name.
        /// </summary>
        public List<IsEmriUretimToplamBilgisi> OperasyonIsEmirleriToplamlariniBul(int firmaNo, short donemNo, IsEmriFiltre filtre, int? kullaniciId)
        {
            if (kullaniciId > 0)
            {
                var istasyonlar = _velnonix.KullaniciIstasyonDb.KullaniciIdIleBul(kullaniciId.Value);
                if (istasyonlar.Count > 0)
                {
                    filtre.IstasyonIdler.AddRange(istasyonlar.Select(x => x.IstasyonId));
                }

                var operasyonlar = _velnonix.KullaniciOperasyonDb.KullaniciIdIleBul(kullaniciId.Value);
                if (operasyonlar.Count > 0)
                {
                    filtre.OperasyonIdler.AddRange(operasyonlar.Select(x => x.OperasyonId));
                }
            }

            var isEmirleri = IstasyonIsEmirleriniBul(firmaNo, donemNo, filtre, kullaniciId);
            var result = new List<IsEmriUretimToplamBilgisi>();
            foreach (var grup in isEmirleri.OrderBy(x => x.OperasyonId).GroupBy(x => x.OperasyonId))
            {
                result.Add(new IsEmriUretimToplamBilgisi
                {
                    Id = grup.Key,
                    Kod = grup.First().OperasyonNo.ToString(),
                    Aciklama = grup.First().OperasyonAdi,
                    Beklemede = grup.Count(x => x.Durum == IsEmriDurumu.Beklemede),
                    Basladi = grup.Count(x => x.Durum == IsEmriDurumu.Basladi),
                    Tamamlandi = grup.Count(x => x.Durum == IsEmriDurumu.Tamamlandi),
                    Durduruldu = grup.Count(x => x.Durum == IsEmriDurumu.Durduruldu),
                    Park = grup.Count(x => x.Durum == IsEmriDurumu.Park)
                });
            }

            return result;

        }
        /// <summary>
        /// Operasyon işlemleri için yapılan durum gerekçelerini getirir.
        /// </summary>
        /// <returns>Operasyon işlemleri durum gerekçeleri </returns>
        public List<OperasyonHareketGerekceDTO> OperasyonIslemGerekceleriniAl(int isEmriId)
        {
            // The operator list is loaded once so that every reason row can have its operator ids
            // turned into names.
            var operatorler = _velnonix.OperatorDb.Listele();

            var result = new List<OperasyonHareketGerekceDTO>();
            var filtre = new IsEmriDurumHareketiFiltre();
            filtre.IsEmriId = isEmriId;
            // Each movement row of the order becomes one reason DTO, in the order the repository
            // returns them.
            foreach (var isEmriDurumHareket in _velnonix.IsEmriDurumHareketiDb.Bul(filtre))
            {
                // GecenSure is built as hours:minutes:seconds without zero padding and without the
                // day part. For example, 2, 5 and 9 give "2:5:9".
                var gerekce = new OperasyonHareketGerekceDTO
                {
                    Id = isEmriDurumHareket.Id,
                    Gerekce = isEmriDurumHareket.Gerekce,
                    GerekceDeger = isEmriDurumHareket.GerekceDeger,
                    Operatorlar = isEmriDurumHareket.OperatorIdleri,
                    OperasyonSira = isEmriDurumHareket.OperasyonSirasi,
                    IsEmriDurum = isEmriDurumHareket.Islem,
                    IslemAciklama = isEmriDurumHareket.Aciklama,
                    IsEmriId = isEmriDurumHareket.IsEmriId,
                    GecenSure = (isEmriDurumHareket.SureSaat + ":" + isEmriDurumHareket.SureDakika + ":" + isEmriDurumHareket.SureSaniye).ToString(),
                    Tarih = isEmriDurumHareket.Tarih,

                };

                result.Add(gerekce);

            }

            // After the loop, the operator id text on each DTO is replaced in the same property by
            // operator names.
            result.ForEach(x => x.Operatorlar = _velnonix.OperatorDb.OperatorReferanslariniIsimlereCevir(x.Operatorlar, operatorler));
            return result;
        }

        /// <summary>
        /// Durum hareketlerini (Duruldu, Park, Istasyon kapatildi, Basladi) verecegi sure ile birlikte yeniden kaydeder
        /// </summary>
        public void DurumHareketleriniYenidenHesaplaVeKaydet(int isEmriId, List<IsEmriDurumHareketi> hareketler)
        {
            // The order is needed to write back totals and start/end dates, so a missing order
            // throws before any movement is touched.
            var isEmri = _velnonix.IsEmriDb.IdIleBul(isEmriId);
            if (isEmri == null)
            {
                throw new InvalidOperationException(string.Format("İş emri bulunamadı. İş Emri Id: {0}", isEmriId));
            }

            // Sorting by date, then by Id, gives a set order when timestamps are equal, so the
            // previous row in each pair stays the same between runs.
            var siraliHareketler = hareketler
                .OrderBy(x => x.Tarih)
                .ThenBy(x => x.Id)
                .ToList();

            for (int i = 0; i < siraliHareketler.Count; i++)
            {
                var hareket = siraliHareketler[i];
                
                // The first row is handled like the first movement in the status change:
                // station-closed kind and zero duration.
                if (i == 0)
                {
                    // İlk hareket: önceki hareket yok, süre 0
                    hareket.GecenZamanTuru = OperasyonIslemGecenZamanTuru.PasifIstasyonKapali;
                    SureyiSifirla(hareket);
                }
                else
                {
                    var oncekiHareket = siraliHareketler[i - 1];
                    
                    // GecenZamanTuru, BİR ÖNCEKİ işlemin türüne göre belirlenir
                    switch (oncekiHareket.Islem)
                    {
                        case IsEmriDurumu.Basladi:
                            hareket.GecenZamanTuru = OperasyonIslemGecenZamanTuru.Calisma;
                            break;
                        case IsEmriDurumu.IstasyonKapali:
                            hareket.GecenZamanTuru = OperasyonIslemGecenZamanTuru.PasifIstasyonKapali;
                            break;
                        default:
                            hareket.GecenZamanTuru = OperasyonIslemGecenZamanTuru.Bekleme;
                            break;
                    }
                    
                    // Süre hesaplama
                    var sure = hareket.Tarih - oncekiHareket.Tarih;
                    // Negative spans are raised to zero, so the stored components are never
                    // negative.
                    if (sure < TimeSpan.Zero) sure = TimeSpan.Zero;
                    
                    hareket.SureGun = sure.Days;
                    hareket.SureSaat = sure.Hours;
                    hareket.SureDakika = sure.Minutes;
                    hareket.SureSaniye = sure.Seconds;
                }

                // Each row is saved on its own as soon as it is recalculated, before the order
                // totals are touched.
                _velnonix.IsEmriDurumHareketiDb.Guncelle(hareket);
            }

            // With no rows there is nothing to total, and returning here avoids the Max call on an
            // empty list; the order itself is not saved.
            if (siraliHareketler.Count == 0) return;

            // The totals reflect only the rows passed in, so a partial list gives totals for that
            // part only.
            IsEmriSureleriGuncelle(isEmri, siraliHareketler);

            // The start date becomes the earliest Basladi row and the end date the latest
            // Tamamlandi row. If either row is missing, the stored date is left as it was.
            var ilkBaslat = siraliHareketler.FirstOrDefault(x => x.Islem == IsEmriDurumu.Basladi);
            if (ilkBaslat != null)
                isEmri.BaslangicTarihi = ilkBaslat.Tarih;

            var sonBitir = siraliHareketler.LastOrDefault(x => x.Islem == IsEmriDurumu.Tamamlandi);
            if (sonBitir != null)
                isEmri.BitisTarihi = sonBitir.Tarih;

            _velnonix.IsEmriDb.Guncelle(isEmri);

            _logger.LogInformation(string.Format(
                "İş emri gerçekleşme durum hareketleri yeniden hesaplandı. İş Emri Id: {0}, Hareket sayısı: {1}",
                isEmriId, siraliHareketler.Count));
        }

        /// <summary>
        /// Makine hareketlerini yeniden hesaplar - SureGun, SureSaat, SureDakika, SureSaniye
        /// </summary>
        /// <param name="hareketler">Makine hareketleri</param>
        public void MakineHareketleriniYenidenHesaplaVeKaydet(List<MakineHareketi> hareketler)
        {
            // Durations are measured within each machine's own timeline, so rows of different
            // machines never form a pair; only the duration fields are set.
            var grouped = hareketler.GroupBy(h => h.MakineId);

            foreach (var grup in grouped)
            {
                var siraliHareketler = grup
                    .OrderBy(x => x.Tarih)
                    .ThenBy(x => x.Id)
                    .ToList();

                // For example, rows at 08:00:00 and 09:15:30 give the second row 0 d 1 h 15 min 30
                // s, and the first row gets zero.
                for (int i = 0; i < siraliHareketler.Count; i++)
                {
                    var hareket = siraliHareketler[i];
                    
                    if (i == 0)
                    {
                        SureyiSifirla(hareket);
                    }
                    else
                    {
                        var sure = hareket.Tarih - siraliHareketler[i - 1].Tarih;
                        if (sure < TimeSpan.Zero) sure = TimeSpan.Zero;
                        
                        hareket.SureGun = sure.Days;
                        hareket.SureSaat = sure.Hours;
                        hareket.SureDakika = sure.Minutes;
                        hareket.SureSaniye = sure.Seconds;
                    }

                    _velnonix.MakineHareketiDb.Guncelle(hareket);
                }
            }
        }
        
        /// <summary>
        /// Ekipman hareketlerini yeniden hesaplar - SureGun, SureSaat, SureDakika, SureSaniye
        /// </summary>
        /// <param name="hareketler">Ekipman hareketleri</param>
        public void EkipmanHareketleriniYenidenHesaplaVeKaydet(List<EkipmanHareketi> hareketler)
        {
            // Bir makinede birden fazla ekipman olabilir, her ekipman için ayrı sıralanmalı
            var grouped = hareketler.GroupBy(h => new { h.MakineId, h.EkipmanId });

            // Each (machine, equipment) pair forms its own timeline with the same first-row-zero
            // rule.
            foreach (var grup in grouped)
            {
                var siraliHareketler = grup
                    .OrderBy(x => x.Tarih)
                    .ThenBy(x => x.Id)
                    .ToList();

                for (int i = 0; i < siraliHareketler.Count; i++)
                {
                    var hareket = siraliHareketler[i];
                    
                    if (i == 0)
                    {
                        SureyiSifirla(hareket);
                    }
                    else
                    {
                        var sure = hareket.Tarih - siraliHareketler[i - 1].Tarih;
                        if (sure < TimeSpan.Zero) sure = TimeSpan.Zero;
                        
                        hareket.SureGun = sure.Days;
                        hareket.SureSaat = sure.Hours;
                        hareket.SureDakika = sure.Minutes;
                        hareket.SureSaniye = sure.Seconds;
                    }

                    _velnonix.EkipmanHareketiDb.Guncelle(hareket);
                }
            }
        }
        
        /// <summary>
        /// Clears the four duration fields of a status movement; the two overloads below do the
        /// same for machine and equipment rows.
        /// </summary>
        private static void SureyiSifirla(IsEmriDurumHareketi hareket)
        {
            hareket.SureGun = 0;
            hareket.SureSaat = 0;
            hareket.SureDakika = 0;
            hareket.SureSaniye = 0;
        }

        /// <summary>
        /// Used for the first machine movement of each machine group.
        /// </summary>
        private static void SureyiSifirla(MakineHareketi hareket)
        {
            hareket.SureGun = 0;
            hareket.SureSaat = 0;
            hareket.SureDakika = 0;
            hareket.SureSaniye = 0;
        }

        /// <summary>
        /// Used for the first equipment movement of each (machine, equipment) group.
        /// </summary>
        private static void SureyiSifirla(EkipmanHareketi hareket)
        {
            hareket.SureGun = 0;
            hareket.SureSaat = 0;
            hareket.SureDakika = 0;
            hareket.SureSaniye = 0;
        }

        /// <summary>
        /// Gerçekleşme kayıtlarındaki üretim dönemi dışı tarihleri raporlar.
        /// Otomatik düzeltme yapmaz.
        /// </summary>
        public List<GerceklesmeTutarsizligi> GerceklesmeleriDogrula(int isEmriId,
            List<IsEmriDurumHareketi> durumHareketleri,
            List<MakineHareketi> makineHareketleri,
            List<EkipmanHareketi> ekipmanHareketleri)
        {
            // Only reports; none of the passed rows or stored records are changed.
            var result = new List<GerceklesmeTutarsizligi>();
            var isEmri = _velnonix.IsEmriDb.IdIleBul(isEmriId);
            if (isEmri == null)
            {
                throw new InvalidOperationException(string.Format("İş emri bulunamadı. İş Emri Id: {0}", isEmriId));
            }

            var uretim = _velnonix.UretimDb.IdIleBul(isEmri.UretimId);
            // A missing production or date becomes DateTime.MinValue, which GecerliTarih rejects,
            // so that check is skipped.
            var uretimBaslangic = uretim?.BaslangicTarihi ?? DateTime.MinValue;
            var uretimBitis = uretim?.BitisTarihi ?? DateTime.MinValue;
            var bitisGecerli = GecerliTarih(uretimBitis);

            // Üretim dönem kontrolü
            if (uretim != null && GecerliTarih(uretimBaslangic))
            {
                // Collects the dates of all three row types that fall before the production start.
                // The cast to nullable makes Min return null on an empty set instead of throwing,
                // and the earliest such date is quoted in the message.
                var oncesindeki = TumTarihler(durumHareketleri, makineHareketleri, ekipmanHareketleri)
                    .Where(t => t < uretimBaslangic).Cast<DateTime?>().Min();
                if (oncesindeki.HasValue)
                {
                    result.Add(new GerceklesmeTutarsizligi(
                        "Üretim Başlangıcı",
                        string.Format("Üretim başlangıcından ({0:dd.MM.yyyy HH:mm:ss}) önce hareket kaydı var (ör. {1:dd.MM.yyyy HH:mm:ss}).", uretimBaslangic, oncesindeki.Value),
                        GerceklesmeTutarsizlikSeviyesi.Uyari,
                        otomatikDuzeltilebilir: true));
                }
            }
            // This check depends only on the end date being valid; a missing production already
            // gives MinValue here, so no separate null check is needed.
            if (bitisGecerli)
            {
                // The latest date after the production end is quoted. Both warnings are marked as
                // correctable, which matches the clamping done by GerceklesmeleriOtomatikDuzelt.
                var sonrasindaki = TumTarihler(durumHareketleri, makineHareketleri, ekipmanHareketleri)
                    .Where(t => t > uretimBitis).Cast<DateTime?>().Max();
                if (sonrasindaki.HasValue)
                {
                    result.Add(new GerceklesmeTutarsizligi(
                        "Üretim Bitişi",
                        string.Format("Üretim bitişinden ({0:dd.MM.yyyy HH:mm:ss}) sonra hareket kaydı var (ör. {1:dd.MM.yyyy HH:mm:ss}).", uretimBitis, sonrasindaki.Value),
                        GerceklesmeTutarsizlikSeviyesi.Uyari,
                        otomatikDuzeltilebilir: true));
                }
            }

            return result;
        }

        /// <summary>
        /// Tutarsızlık kontrolündeki "Tarihleri düzelt" seçeneği için: üretim tarih aralığının dışına taşan
        /// gerçekleşme kayıt tarihlerini üretim başlangıcı/bitişine sınırlar.
        /// </summary>
        public void GerceklesmeleriOtomatikDuzelt(int isEmriId, List<IsEmriDurumHareketi> durumHareketleri,
            List<MakineHareketi> makineHareketleri, List<EkipmanHareketi> ekipmanHareketleri)
        {
            // An unknown order throws, but an order whose production is missing returns without
            // changing anything.
            var isEmri = _velnonix.IsEmriDb.IdIleBul(isEmriId);
            if (isEmri == null)
            {
                throw new InvalidOperationException(string.Format("İş emri bulunamadı. İş Emri Id: {0}", isEmriId));
            }

            var uretim = _velnonix.UretimDb.IdIleBul(isEmri.UretimId);
            if (uretim == null) { return; }

            // A bound is used only when its date passes GecerliTarih; an invalid start or end
            // leaves that side open.
            DateTime? alt = GecerliTarih(uretim.BaslangicTarihi) ? uretim.BaslangicTarihi : (DateTime?)null;
            DateTime? ust = GecerliTarih(uretim.BitisTarihi) ? uretim.BitisTarihi : (DateTime?)null;

            // Dates are changed only on the passed objects. Nothing here saves them or
            // recalculates their stored durations.
            foreach (var h in durumHareketleri)
                h.Tarih = Sinirla(h.Tarih, alt, ust);
            foreach (var h in makineHareketleri)
                h.Tarih = Sinirla(h.Tarih, alt, ust);
            foreach (var h in ekipmanHareketleri)
                h.Tarih = Sinirla(h.Tarih, alt, ust);

            _logger.LogInformation(string.Format(
                "İş emri gerçekleşmeleri otomatik düzeltildi (tarih sınırlama). İş Emri Id: {0}", isEmriId));
        }

        /// <summary>
        /// Dates in the year 2000 or earlier count as unset; DateTime.MinValue, year 1, fails this
        /// test.
        /// </summary>
        private static bool GecerliTarih(DateTime tarih) => tarih.Year > 2000;

        /// <summary>
        /// Clamps a date into the range. For example, with 08:00–17:00, 07:30 becomes 08:00 and
        /// 18:00 becomes 17:00, and a null bound leaves that side unchanged. If the lower bound is
        /// after the upper one, the upper bound, applied last, wins.
        /// </summary>
        private static DateTime Sinirla(DateTime tarih, DateTime? alt, DateTime? ust)
        {
            if (alt.HasValue && tarih < alt.Value) tarih = alt.Value;
            if (ust.HasValue && tarih > ust.Value) tarih = ust.Value;
            return tarih;
        }

        /// <summary>
        /// Concatenates the dates of the three lists lazily, so the lists are read again each time
        /// the sequence is enumerated.
        /// </summary>
        private static IEnumerable<DateTime> TumTarihler(List<IsEmriDurumHareketi> durum,
            List<MakineHareketi> makine, List<EkipmanHareketi> ekipman)
        {
            return durum.Select(x => x.Tarih)
                .Concat(makine.Select(x => x.Tarih))
                .Concat(ekipman.Select(x => x.Tarih));
        }

        #endregion
    }
}
