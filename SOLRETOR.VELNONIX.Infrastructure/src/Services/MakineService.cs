/*
 * Manages machines for stations, work orders and recipe route plans. Station machines are read
 * through IstasyonMakineleriniAl and projected into work-order or route-plan machine rows.
 * Existing rows can be deep-copied with their equipment, and for work orders their tools, for
 * reuse under a new owner id. Other methods join machine names for display and add run times and
 * fill rates to statistics. IsEmriMakineVeIsEmriDurumunuDegistir decides whether a machine start
 * or stop should also change the work order through IsEmriService. IsEmriMakineDurumunuDegistir
 * records the machine change, a movement with elapsed time, equipment states and a notification.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class MakineService
    {
        #region fields

        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<MakineService> _logger;

        #endregion

        #region constructors

        public MakineService(VELNONIXUnitOfWork velnonix,
                             ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<MakineService>();
        }

        #endregion

        #region methods

        /// <summary>
        /// A non-positive id returns an empty list without a database call; otherwise only machines
        /// with Aktif set are returned.
        /// </summary>
        public List<Makine> IstasyonMakineleriniAl(int istasyonId)
        {
            if (istasyonId <= 0)
            {
                return new List<Makine>();
            }

            var makineler = _velnonix.MakineDb.IstasyonIdIleBul(istasyonId).Where(x => x.Aktif).ToList();
            return makineler;
        }

        /// <summary>
        /// Copies the speed, production multiplier and capacity of each active station machine;
        /// isEmriId is 0 unless the caller supplies it.
        /// </summary>
        public List<IsEmriMakine> IstasyonMakineleriniIsEmriMakinelerineDonustur(int istasyonId, int isEmriId = 0)
        {
            var isEmriMakineleri = IstasyonMakineleriniAl(istasyonId).Select(makine => new IsEmriMakine
            {
                IsEmriId = isEmriId,
                MakineId = makine.Id,
                DevirHizi = makine.DevirHizi,
                UretimCarpani = makine.UretimCarpani,
                Kapasite = makine.Kapasite
            }).ToList();

            return isEmriMakineleri;
        }

        /// <summary>
        /// Only the machine id and the plan id are set; no speed or capacity values are carried
        /// onto the route-plan rows here.
        /// </summary>
        public List<ReceteRotaPlaniMakine> IstasyonMakineleriniReceteRotaPlaniMakinelerineDonustur(int istasyonId, int receteRotaPlaniId = 0)
        {
            var rotaPlaniMakineleri = IstasyonMakineleriniAl(istasyonId).Select(makine => new ReceteRotaPlaniMakine
            {
                ReceteRotaPlaniId = receteRotaPlaniId,
                MakineId = makine.Id
            }).ToList();

            return rotaPlaniMakineleri;
        }

        /// <summary>
        /// Each copy gets Id 0, the given order id and status Bekliyor, so the source row's
        /// identity and runtime state are not carried over. Equipment and tool children are rebuilt
        /// with Id 0 and point back to the new copy rather than the source. A null list yields an
        /// empty list.
        /// </summary>
        public List<IsEmriMakine> IsEmriMakineleriniKopyalamayaHazirla(List<IsEmriMakine> kaynakMakineler, int isEmriId = 0)
        {
            if (kaynakMakineler == null)
            {
                return new List<IsEmriMakine>();
            }

            var hedefMakineler = kaynakMakineler.Select(kaynak =>
            {
                var kopya = new IsEmriMakine
                {
                    Id = 0,
                    IsEmriId = isEmriId,
                    MakineId = kaynak.MakineId,
                    Durum = MakineDurumu.Bekliyor,
                    DevirHizi = kaynak.DevirHizi,
                    UretimCarpani = kaynak.UretimCarpani,
                    Kapasite = kaynak.Kapasite
                };

                kopya.Ekipmanlar = kaynak.Ekipmanlar.Select(ekipman => new IsEmriMakineEkipman
                {
                    Id = 0,
                    IsEmriMakine = kopya,
                    EkipmanId = ekipman.EkipmanId,
                    DevirHizi = ekipman.DevirHizi,
                    UretimCarpani = ekipman.UretimCarpani,
                    Kapasite = ekipman.Kapasite
                }).ToList();

                kopya.Takimlar = kaynak.Takimlar.Select(takim => new IsEmriMakineTakim
                {
                    Id = 0,
                    IsEmriMakine = kopya,
                    TakimId = takim.TakimId
                }).ToList();

                return kopya;
            }).ToList();

            return hedefMakineler;
        }

        /// <summary>
        /// Follows the same pattern as the work-order copy, but copies only the machine id and the
        /// equipment ids, with each equipment child linked to its new parent copy.
        /// </summary>
        public List<ReceteRotaPlaniMakine> ReceteRotaPlaniMakineleriniKopyalamayaHazirla(List<ReceteRotaPlaniMakine> kaynakMakineler, int receteRotaPlaniId = 0)
        {
            if (kaynakMakineler == null)
            {
                return new List<ReceteRotaPlaniMakine>();
            }

            var hedefMakineler = kaynakMakineler.Select(kaynak =>
            {
                var kopya = new ReceteRotaPlaniMakine
                {
                    Id = 0,
                    ReceteRotaPlaniId = receteRotaPlaniId,
                    MakineId = kaynak.MakineId
                };

                kopya.Ekipmanlar = kaynak.Ekipmanlar.Select(ekipman => new ReceteRotaPlaniMakineEkipman
                {
                    Id = 0,
                    ReceteRotaPlaniMakine = kopya,
                    EkipmanId = ekipman.EkipmanId
                }).ToList();

                return kopya;
            }).ToList();

            return hedefMakineler;
        }

        /// <summary>
        /// Names follow the order of the id list, so a duplicate id repeats its name, while unknown
        /// ids and machines with a blank Aciklama are dropped. For ids 3, 7, 3, where 3 is "Pres"
        /// and 7 is missing, the result is "Pres, Pres". The full machine list is read from the
        /// database only when the caller passes none and the id list is non-empty.
        /// </summary>
        public string MakineAdlariniBirlestir(IEnumerable<int> makineIdleri, List<Makine> makineler = null)
        {
            var makineIdListesi = makineIdleri == null ? new List<int>() : makineIdleri.ToList();

            if (makineIdListesi.Count == 0)
            {
                return string.Empty;
            }

            if (makineler == null)
            {
                makineler = _velnonix.MakineDb.Listele();
            }

            var makineAdlari = makineIdListesi.Select(id => makineler.FirstOrDefault(x => x.Id == id)).Where(x => x != null && !string.IsNullOrWhiteSpace(x.Aciklama)).Select(x => x.Aciklama);
            return string.Join(", ", makineAdlari);
        }

        /// <summary>
        /// For each machine row from the repository, ToplamCalismaSuresi is the sum of the Sure
        /// values of its movement periods in the date range, and it is zero when there are none.
        /// DolulukOrani comes from the capacity at DateTime.Now, not from the requested range, and
        /// is left unchanged when no capacity record exists. Each machine costs two extra queries.
        /// </summary>
        public List<MakineYonetimiMakineViewModel> IstatistikleriAl(DateTime? baslangicTarihi, DateTime? bitisTarihi, string makineAdi, int firmaNo, int grupId, int turId)
        {
            var firmaNoString = firmaNo.ToString();

            var makineler = _velnonix.MakineDb.IstatistikleriAl(baslangicTarihi, bitisTarihi, makineAdi, firmaNo, grupId, turId);
            foreach (var makine in makineler)
            {
                var calismaSureleri = _velnonix.MakineHareketiDb.ToplamCalismaSuresiniHesapla(makine.MakineId, baslangicTarihi, bitisTarihi, "");
                makine.ToplamCalismaSuresi = calismaSureleri.Aggregate(TimeSpan.Zero, (sum, calismaSuresi) => sum.Add(calismaSuresi.Sure));

                var db = _velnonix.MakineDb;
                var makineKapasite = db.MakineKapasiteBilgisiAl(makine.MakineId, DateTime.Now, firmaNoString);
                if (makineKapasite != null)
                {
                    makine.DolulukOrani = makineKapasite.KullanilanKapasiteOrani;
                }
            }

            return makineler;
        }

        /// <summary>
        /// Only an order whose status is Basladi counts as running, so every other order status
        /// takes the not-running branches. A requested status other than Basladi or Durdu reaches
        /// the final throw.
        /// </summary>
        public void IsEmriMakineVeIsEmriDurumunuDegistir(int isEmriMakineId, MakineDurumu durum, int kullaniciId)
        {
            var isEmriMakine = _velnonix.IsEmriMakineDb.IdIleBul(isEmriMakineId);
            var isEmri = _velnonix.IsEmriDb.IdIleBul(isEmriMakine.IsEmriId);
            var isEmriDevamEdiyor = isEmri.Durum == IsEmriDurumu.Basladi;

            // Stopping a machine of an order that is not running changes only the machine, and
            // does nothing when the machine is already stopped, so no repeated stop movement is
            // written.
            if (!isEmriDevamEdiyor && durum == MakineDurumu.Durdu)
            {
                if (isEmriMakine.Durum != MakineDurumu.Durdu)
                {
                    // iş emri devam etmiyor ama makine durdu denmiş, makina durdu olarak işaretlenecek. iş emri durumunda değişim yapılmayacak
                    IsEmriMakineDurumunuDegistir(isEmriMakineId, MakineDurumu.Durdu, kullaniciId);
                }

                return;
            }

            // Starting a machine on an order that is not running starts the whole order through
            // IsEmriService, passing a one-element list that holds isEmriMakineId; this branch
            // does not update the machine itself.
            if (!isEmriDevamEdiyor && durum == MakineDurumu.Basladi)
            {
                // iş emri devam etmiyor ama makine başladı denmiş, iş emri ve makine durumu buna göre değiştirilecek
                var isEmriIdler = new List<int> { isEmriMakineId };
                _velnonix.ServiceContext.IsEmriService.IsEmriDurumunuDegistir(isEmri.Id, IsEmriDurumu.Basladi, null, isEmriIdler, kullaniciId);

                return;
            }

            if (isEmriDevamEdiyor && durum == MakineDurumu.Durdu)
            {
                // All returns true for an empty sequence, so stopping the only machine of a
                // running order also stops the order.
                var isEmriMakineleri = _velnonix.IsEmriMakineDb.IsEmriIdIleBul(isEmri.Id).Where(x => x.Id != isEmriMakineId);
                if (isEmriMakineleri.All(x => x.Durum == MakineDurumu.Durdu))
                {
                    // diğer makinelerde durdu ise iş emri de durdu olacak 
                    var isEmriIdler = new List<int> { isEmriMakineId };
                    _velnonix.ServiceContext.IsEmriService.IsEmriDurumunuDegistir(isEmri.Id, IsEmriDurumu.Durduruldu, null, isEmriIdler, kullaniciId);
                }
                else
                {
                    IsEmriMakineDurumunuDegistir(isEmriMakineId, durum, kullaniciId);
                }

                return;
            }

            if (isEmriDevamEdiyor && durum == MakineDurumu.Basladi)
            {
                IsEmriMakineDurumunuDegistir(isEmriMakineId, durum, kullaniciId);
                return;
            }

            throw new NotImplementedException($"Tanımlanmayan iş emri ve makine durumu bulundu. İş emri durumu: {isEmri.Durum}, Makine Durumu: {durum}.");
        }

        /// <summary>
        /// The last movement for this order and machine is read before the new movement is added,
        /// and the elapsed time is measured from it. The status update, movement insert and
        /// equipment updates all run before the notification switch. A status other than Basladi or
        /// Durdu therefore writes them and then throws.
        /// </summary>
        public void IsEmriMakineDurumunuDegistir(int isEmriMakineId, MakineDurumu durum, int kullaniciId)
        {
            var isEmriMakine = _velnonix.IsEmriMakineDb.IdIleBul(isEmriMakineId);
            var makine = _velnonix.MakineDb.IdIleBul(isEmriMakine.MakineId);
            var isEmri = _velnonix.IsEmriDb.IdIleBul(isEmriMakine.IsEmriId);
            var sonMakineHareket = _velnonix.MakineHareketiDb.SonMakineHareketiniBul(isEmri.Id, makine.Id);

            isEmriMakine.Durum = durum;
            _velnonix.IsEmriMakineDb.Guncelle(isEmriMakine);

            var makineHareket = new MakineHareketi
            {
                UretimId = isEmri.UretimId,
                IsEmriId = isEmri.Id,
                IsEmriMakineId = isEmriMakineId,
                RotaId = isEmri.RotaId,
                RotaNo = isEmri.RotaNo,
                RotaAdi = isEmri.RotaAdi,
                OperasyonId = isEmri.OperasyonId,
                OperasyonNo = isEmri.OperasyonNo,
                OperasyonAdi = isEmri.OperasyonAdi,
                OperasyonSirasi = isEmri.OperasyonSirasi,
                IstasyonId = isEmri.IstasyonId,
                IstasyonNo = isEmri.IstasyonNo,
                IstasyonAdi = isEmri.IstasyonAdi,
                MakineId = makine.Id,
                MakineKodu = makine.Kod,
                MakineAciklamasi = makine.Aciklama,
                Islem = durum,
                Tarih = DateTime.Now,
                SureGun = 0,
                SureSaat = 0,
                SureDakika = 0,
                SureSaniye = 0,
                DevirHizi = isEmriMakine.DevirHizi,
                UretimCarpani = isEmriMakine.UretimCarpani
            };

            // The elapsed time is split into TimeSpan parts: a previous movement at 08:00:00 and
            // now at 10:15:30 on the same day give 0 days, 2 hours, 15 minutes and 30 seconds.
            // Without a previous movement all parts stay 0.
            if (sonMakineHareket != null)
            {
                var sure = makineHareket.Tarih - sonMakineHareket.Tarih;
                makineHareket.SureGun = sure.Days;
                makineHareket.SureSaat = sure.Hours;
                makineHareket.SureDakika = sure.Minutes;
                makineHareket.SureSaniye = sure.Seconds;
            }

            _velnonix.MakineHareketiDb.Ekle(makineHareket);

            // Every equipment row of this order machine is moved to the same status through
            // EkipmanService.
            var ekipmanlar = _velnonix.IsEmriMakineEkipmanDb.IsEmriMakineIdIleBul(isEmriMakineId);
            foreach (var ekipman in ekipmanlar)
            {
                _velnonix.ServiceContext.EkipmanService.EkipmanDurumunuDegistir(ekipman.Id, durum, kullaniciId);
            }

            switch (durum)
            {
                case MakineDurumu.Basladi: _velnonix.ServiceContext.NotificationService.IsEmriMakineBaslatildi(isEmriMakineId, "İş emrindeki makine başladı durumuna alındı", kullaniciId); break;
                case MakineDurumu.Durdu: _velnonix.ServiceContext.NotificationService.IsEmriMakineDurduruldu(isEmriMakineId, "İş emrindeki makine durdu durumuna alındı", kullaniciId); break;
                default: throw new NotImplementedException($"Notification için makine durumu tanımlı değil. Durum: {durum}.");
            }
        }

        #endregion
    }
}
