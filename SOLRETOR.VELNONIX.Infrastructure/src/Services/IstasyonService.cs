/*
 * Builds per-station statistics from work orders, reads a station's open or closed state from its
 * latest recorded movement, switches that state, and lists a station's active operators. All reads
 * and writes go through the shared unit of work. The statistics method asks IstasyonKapaliMi for
 * each station, and IstasyonKapaliMi relies on IstasyonDurumuAl. Switching state records a station
 * movement, moves each open work order of the station to a matching state, and then calls
 * SaveChanges.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.VELNONIX.Infrastructure.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class IstasyonService
    {

        /// <summary>
        /// Unit of work shared by every method here; it gives access to the repositories and to the
        /// work order service.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<IstasyonService> _logger;

        public IstasyonService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<IstasyonService>();
        }

        /// <summary>
        /// Works in two passes: the first builds one model per station from unfinished, currently
        /// visible work orders, and the second overwrites the closed flag, the unstarted duration
        /// and the staff count, and fills the count of orders waiting on a process. The date bounds
        /// only narrow the second pass's duration query.
        /// </summary>
        public List<IstasyonYonetimiViewModel> IstasyonIstatistikleriAl(DateTime? baslangicTarihi, DateTime? bitisTarihi, int istasyonId, int firmaNo, short donemNo)
        {
            List<SOLRETOR.VELNONIX.ApplicationCore.Models.Istasyon> istasyonlar = new List<SOLRETOR.VELNONIX.ApplicationCore.Models.Istasyon>();

            // An id of 0 selects every station matching the Kullanimda = false filter; any other
            // id narrows that filter to a single station.
            if (istasyonId == 0)
            {
                istasyonlar = _velnonix.IstasyonDb.Bul(new IstasyonFiltre { Kullanimda = false });
            }
            else
            {
                istasyonlar = _velnonix.IstasyonDb.Bul(new IstasyonFiltre { Kullanimda = false, Id = istasyonId });
            }

            var isemirleri = _velnonix.IsEmriDb.Bul(firmaNo, new IsEmriFiltre());


            // Read once so both visibility filters compare against the same instant.
            DateTime simdi = DateTime.Now;

            // Keeps unfinished orders that the station may show now: either always shown, or shown
            // after a chosen date that has already passed.
            isemirleri = isemirleri.Where(x => x.Durum != IsEmriDurumu.Tamamlandi
                    && (x.IstasyondaGoruntulenmeTuru == IsEmriIstasyondaGoruntulenmeTuru.Goruntulensin ||
                        (x.IstasyondaGoruntulenmeTuru == IsEmriIstasyondaGoruntulenmeTuru.SecilenTarihtenSonraGoruntulensin &&
                            x.IstasyondaGoruntulenmeTarihi < simdi))).ToList();



            List<IstasyonYonetimiViewModel> result = new List<IstasyonYonetimiViewModel>();

            if (isemirleri != null)
            {
                foreach (var ist in istasyonlar)
                {
                    var isler = isemirleri.Where(x => x.IstasyonId == ist.Id).ToList();

                    var aktifUretimler = isler.Count(x => x.Durum == IsEmriDurumu.Basladi);
                    var parktakiUretimler = isler.Count(x => x.Durum == IsEmriDurumu.Beklemede);
                    // This count includes the waiting orders from the line above, so the two
                    // overlap; with orders Basladi, Beklemede and Park this gives active 1,
                    // waiting 1, passive 2.
                    var pasif = isler.Count(x => x.Durum != IsEmriDurumu.Basladi);

                    // The order with the highest Id sets the first closed flag; the second pass
                    // replaces it with the station's own state.
                    var aktifUretim = isler.OrderByDescending(x => x.Id).FirstOrDefault();

                    // The staff count first comes from the station's comma list, so "3,5,7" gives
                    // 3; the second pass replaces it with distinct operators taken from the
                    // orders.
                    IstasyonYonetimiViewModel dto = new IstasyonYonetimiViewModel()
                    {
                        IstasyonId = ist.Id,
                        IstasyonNo = ist.No,
                        Istasyon = ist.Aciklama,
                        AktifUretimAdedi = aktifUretimler,
                        ParktakiUretimAdedi = parktakiUretimler,
                        PasifUretimAdedi = pasif,
                        SureciBekleyenUretimAdedi = 0,
                        GorevliPersonelSayisi = !string.IsNullOrEmpty(ist.OperatorIdleri) ? ist.OperatorIdleri.Split(',').Length : 0,
                        IstasyonKapaliMi = (aktifUretim != null) ? aktifUretim.Durum == IsEmriDurumu.IstasyonKapali : false,
                        BaslamamisToplamIstasyonSuresi = new TimeSpan(isler.Where(x => x.Durum != IsEmriDurumu.Basladi).Sum(x => x.SureGun * (24 * 60 * 60) + x.SureSaat * (60 * 60) + x.SureDakika * 60 + x.SureSaniye))
                    };


                    result.Add(dto);
                }
            }

            // Orders in waiting, stopped, parked or station-closed states within the given dates;
            // their planned spans add up to the unstarted duration.
            IsEmriFiltre filtre = new IsEmriFiltre { BaslangicTarihiIlk = baslangicTarihi, BitisTarihiSon = bitisTarihi };

            filtre.Durumlar.Add(IsEmriDurumu.Beklemede);
            filtre.Durumlar.Add(IsEmriDurumu.Durduruldu);
            filtre.Durumlar.Add(IsEmriDurumu.Park);
            filtre.Durumlar.Add(IsEmriDurumu.IstasyonKapali);

            var isemirleri2 = _velnonix.IsEmriDb.Bul(firmaNo, filtre);

            foreach (var model in result)
            {
                IsEmriFiltre filtre2 = new IsEmriFiltre() { IstasyonId = model.IstasyonId };
                // Closed only when the station's latest movement is Durdu, regardless of its work
                // orders.
                model.IstasyonKapaliMi = IstasyonKapaliMi(model.IstasyonId);

                model.SureciBekleyenUretimAdedi = _velnonix.IsEmriDb.SureciBekleyenIsEmirleriniBul(firmaNo, donemNo, filtre2).Count();
                // Takes process-waiting orders out of the passive figure, so passive 5 with 2
                // waiting becomes 3.
                model.PasifUretimAdedi -= model.SureciBekleyenUretimAdedi;
                // Reset before summing each order's end minus start; an order running 08:00 to
                // 10:30 adds 2:30.
                model.BaslamamisToplamIstasyonSuresi = new TimeSpan(0, 0, 0, 0);

                var baslamamislar = isemirleri2.Where(x => x.IstasyonId == model.IstasyonId);
                foreach (var bs in baslamamislar)
                {
                    model.BaslamamisToplamIstasyonSuresi = model.BaslamamisToplamIstasyonSuresi.Add((bs.BitisTarihi - bs.BaslangicTarihi));
                }

                // Reloads all orders of the firm for every station and applies the same visibility
                // rule as above, keeping only this station's orders that list operators.
                var isEmirleriTumu = _velnonix.IsEmriDb.Bul(firmaNo, new IsEmriFiltre()).Where(x => x.Durum != IsEmriDurumu.Tamamlandi && !string.IsNullOrEmpty(x.OperatorIdleri) && x.IstasyonId == model.IstasyonId
                     && (x.IstasyondaGoruntulenmeTuru == IsEmriIstasyondaGoruntulenmeTuru.Goruntulensin ||
                            (x.IstasyondaGoruntulenmeTuru == IsEmriIstasyondaGoruntulenmeTuru.SecilenTarihtenSonraGoruntulensin
                                && x.IstasyondaGoruntulenmeTarihi < simdi))).Select(x => x.OperatorIdleri).ToList();

                // Collects distinct ids across the orders, so "1,2" and "2,3" count 3; a
                // non-numeric entry makes Convert.ToInt32 throw and aborts the whole call.
                var opidler = new List<int>();

                foreach (var a in isEmirleriTumu)
                {
                    var opids = a.ToString().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (var s in opids)
                    {
                        if (!string.IsNullOrWhiteSpace(s))
                        {
                            if (!opidler.Contains(Convert.ToInt32(s)))
                            {
                                opidler.Add(Convert.ToInt32(s));
                            }
                        }
                    }
                }

                model.GorevliPersonelSayisi = opidler.Count;
            }

            return result;
        }

        public bool IstasyonKapaliMi(int istasyonId)
        {
            var durum = IstasyonDurumuAl(istasyonId);
            return durum == IstasyonDurum.Durdu;
        }

        /// <summary>
        /// Ids below 1 throw; a station with no recorded movement counts as started.
        /// </summary>
        public IstasyonDurum IstasyonDurumuAl(int istasyonId)
        {
            if (istasyonId < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(istasyonId));
            }

            var hareket = _velnonix.IstasyonHareketleriDb.SonIstasyonHareketiniAl(istasyonId);

            if (hareket == null)
            {
                return IstasyonDurum.Basladi;
            }

            return hareket.Durum;
        }

        /// <summary>
        /// Steps run in this order: validate, build the movement, time it against the previous one,
        /// list the station's open orders, add the movement, update each order, then save.
        /// </summary>
        public void IstasyonDurumunuDegistir(short firmaNo, short donemNo, int istasyonId, IstasyonDurum yeniIstasyonDurumu, int kullaniciId)
        {
            _logger.LogInformation("İstasyon aç/kapa işlemi başladı");

            if (istasyonId <= 0)
            {
                throw new InvalidOperationException("İstasyon referansı hatalıdır");
            }

            // Requesting the state the station already has is rejected instead of adding a
            // duplicate movement.
            if (IstasyonDurumuAl(istasyonId) == yeniIstasyonDurumu)
            {
                throw new InvalidOperationException(string.Format("İstasyon zaten {0} durumuda bulunuyor", yeniIstasyonDurumu));
            }

            var hareket = new IstasyonHareket()
            {
                IstasyonId = istasyonId,
                Tarih = DateTime.Now,
                Durum = yeniIstasyonDurumu,
                Aciklama = yeniIstasyonDurumu.ToDisplayString(),
                Sure = "",
                KullaniciId = kullaniciId
            };

            // Sure is the time since the previous movement as days.hh:mm:ss, so 1 day 2h 3m 4s
            // gives "1.02:03:04"; it stays empty for the first movement.
            var sonHareket = _velnonix.IstasyonHareketleriDb.SonIstasyonHareketiniAl(istasyonId);

            if (sonHareket != null)
            {
                hareket.Sure = String.Format("{0:d\\.hh\\:mm\\:ss}", (hareket.Tarih - sonHareket.Tarih));
            }

            var isemirleriOzeti = new IsEmriFiltre()
            {
                IstasyonId = istasyonId,
                Durumlar = new List<IsEmriDurumu>() {
                IsEmriDurumu.Durduruldu,
                IsEmriDurumu.Basladi,
                IsEmriDurumu.Park,
                IsEmriDurumu.Beklemede,
                IsEmriDurumu.IstasyonKapali
                }
            };

            var isemirleri = _velnonix.ServiceContext.IsEmriService.IstasyonIsEmirleriniBul(firmaNo, donemNo, isemirleriOzeti, kullaniciId);

            _velnonix.IstasyonHareketleriDb.Ekle(hareket);

            _logger.LogDebug(string.Format("{0} adet iş emri durum değiştirmek için listelendi", isemirleri.Count));

            foreach (var isemri in isemirleri)
            {
                // Closing sends every listed order to IstasyonKapali; opening restores each
                // order's last state that was not station-closed, or Beklemede when it has none.
                var duruma = IsEmriDurumu.IstasyonKapali;

                if (yeniIstasyonDurumu == IstasyonDurum.Basladi)
                {
                    var durumhareket = _velnonix.IsEmriDurumHareketiDb.SonIstasyonKapaliOlmayanIsEmriHareketiniBul(isemri.Id);

                    if (durumhareket == null)
                    {
                        duruma = IsEmriDurumu.Beklemede;
                    }
                    else
                    {
                        duruma = durumhareket.Islem;
                    }
                }

                //istasyon kapalıdır veya iş emri durum değiştirilmiştir sistem tarafından
                if (isemri.Durum == duruma)
                {
                    // Orders already in the target state are skipped, so they get no new status
                    // change.
                    _logger.LogDebug(string.Format("İş emri zaten {0} durumunda olduğu için işlem yapılmadı. İş Emri Id: {1}", duruma, isemri.Id));
                    continue;
                }

                // Fixed system reason attached to each automatic status change.
                GerekceGirDTO gerekce = new GerekceGirDTO()
                {
                    Gerekce = "Sistem",
                    GerekceDeger = "İstasyon durumu değiştirildiği için",
                    GirildiMi = true
                };

                // The order's current machines are passed along unchanged with the status change.
                var makinaIdleri = isemri.Makineler.Select(x => x.Id).ToList();

                _velnonix.ServiceContext.IsEmriService.IsEmriDurumunuDegistir(isemri.Id, duruma, gerekce, makinaIdleri, kullaniciId);
            }

            // Commits the pending changes of the unit of work, including the new station movement.
            _velnonix.SaveChanges();

            _logger.LogInformation("İstasyon aç/kapa işlemi bitti");
        }

        /// <summary>
        /// Returns active operators whose No matches an operator number linked to the station;
        /// linked operators that are not active are left out.
        /// </summary>
        public List<Operator> IstasyonOperatorleriniAl(int istasyonId)
        {
            var operatorler = _velnonix.OperatorDb.AktifOlanlariListele();

            var istoperatorler = _velnonix.IstasyonOperatorDb.IstasyonIdIleBul(istasyonId);

            return operatorler.Where(x => istoperatorler.Any(y => y.OperatorNo == x.No)).ToList();
        }
    }
}
