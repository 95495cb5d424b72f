/*
 * Works with machine equipment: it sums running time per equipment for statistics, records a state
 * change of an equipment on a job order as a new movement, and lists the equipment linked to a
 * machine. Statistics rows come from the database and are then filled with durations summed from
 * movement records. A state change loads the job-order equipment link, its job-order machine, the
 * machine, the equipment and the job order. It then stores a movement whose duration is the time
 * since the previous movement for the same job order, machine and equipment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.VELNONIX.IO;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class EkipmanService
    {
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<EkipmanService> _logger;

        public EkipmanService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<EkipmanService>();
        }

        /// <summary>
        /// ToplamCalismaSuresi is recomputed per equipment by summing the Sure of each returned
        /// duration record from zero, so equipment with no records gets TimeSpan.Zero. Example:
        /// 1:30:00 and 0:45:00 sum to 2:15:00.
        /// </summary>
        public List<EkipmanYonetimViewModel> IstatistikleriAl(DateTime? baslangicTarihi, DateTime? bitisTarihi, string makineAdi, int firmaNo)
        {
            var ekipmanlar = _velnonix.EkipmanDb.IstatistikleriAl(baslangicTarihi, bitisTarihi, makineAdi, firmaNo);

            foreach(var ekipman in ekipmanlar) 
            {
                var calismaSureleri = _velnonix.EkipmanHareketiDb.ToplamCalismaSuresiniHesapla(ekipman.EkipmanId, baslangicTarihi, bitisTarihi, "");
                ekipman.ToplamCalismaSuresi = calismaSureleri.Aggregate(TimeSpan.Zero, (sum, calismaSuresi) => sum.Add(calismaSuresi.Sure));                
            }

            return ekipmanlar;
        }

        public void EkipmanDurumunuDegistir(int isEmriMakineEkipmanId, MakineDurumu durum, int kullaniciId)
        {
            var isEmriMakineEkipman = _velnonix.IsEmriMakineEkipmanDb.IdIleBul(isEmriMakineEkipmanId);
            var isEmriMakine = _velnonix.IsEmriMakineDb.IdIleBul(isEmriMakineEkipman.IsEmriMakineId);
            var makine = _velnonix.MakineDb.IdIleBul(isEmriMakine.MakineId);
            var ekipman = _velnonix.EkipmanDb.IdIleBul(isEmriMakineEkipman.EkipmanId);
            var isEmri = _velnonix.IsEmriDb.IdIleBul(isEmriMakine.IsEmriId);

            // The previous movement is looked up before the new one is saved, so it can never be
            // the new movement itself.
            var sonHareket = _velnonix.EkipmanHareketiDb.SonEkipmanHareketiniBul(isEmri.Id, makine.Id, ekipman.Id);

            // Routing, operation and station details are copied from the job order, and speed and
            // multiplier from the job-order equipment link, so the movement carries them itself.
            EkipmanHareketi hareket = new EkipmanHareketi
            {
                UretimId = isEmri.UretimId,
                IsEmriId = isEmri.Id,
                IsEmriMakineId = isEmriMakine.Id,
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
                EkipmanId = ekipman.Id,
                EkipmanKodu = ekipman.Kod,
                EkipmanAciklamasi = ekipman.Aciklama,
                Islem = durum,
                Tarih = DateTime.Now,
                SureGun = 0,
                SureSaat = 0,
                SureDakika = 0,
                SureSaniye = 0,
                DevirHizi = isEmriMakineEkipman.DevirHizi,
                UretimCarpani = isEmriMakineEkipman.UretimCarpani
            };

            // The gap since the last movement is split into its day, hour, minute and second
            // parts. For example, a previous movement at 08:00 and now at 10:15:30 the same day
            // give 0, 2, 15 and 30. With no previous movement, all four stay 0.
            if(sonHareket is not null) 
            {
                var fark = hareket.Tarih - sonHareket.Tarih;
                hareket.SureGun = fark.Days;
                hareket.SureSaat = fark.Hours;
                hareket.SureDakika = fark.Minutes;
                hareket.SureSaniye = fark.Seconds;
            }

            _velnonix.EkipmanHareketiDb.Ekle(hareket);
        }
        
        /// <summary>
        /// Each link is matched by a linear search over all equipment. Links whose EkipmanId
        /// matches no equipment are dropped, and an equipment linked twice to the machine is
        /// returned twice.
        /// </summary>
        public List<Ekipman> EkipmanlariMakineIdIleBul(int makineId)
        {
            // Get all Ekipman records first
            var tumEkipmanlar = _velnonix.EkipmanDb.Listele();

            // Get all MakineEkipman records for the given MakineId
            var makineEkipmanlar = _velnonix.MakineEkipmanDb.MakineIdIleBul(makineId);

            // Join MakineEkipman with Ekipman, filter out null Ekipman, and sort by Tur and Kod
            var sonuc = makineEkipmanlar
                .Select(x => tumEkipmanlar.FirstOrDefault(e => e.Id == x.EkipmanId))
                .Where(x => x != null)
                .OrderBy(x => x.Tur)
                .ThenBy(x => x.Kod)
                .ToList();

            return sonuc;
        }
    }
}
