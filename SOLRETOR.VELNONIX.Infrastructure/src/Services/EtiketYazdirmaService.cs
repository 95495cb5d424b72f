/*
 * Records that a label was printed and summarises the records kept for productions.
 * YazdirildiKaydet checks the record, fills in default values, saves it through the shared unit of
 * work and logs it. The two summary methods load the saved records for one or more production ids
 * and wrap them in an EtiketYazdirmaOzeti.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class EtiketYazdirmaService
    {
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<EtiketYazdirmaService> _logger;

        public EtiketYazdirmaService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<EtiketYazdirmaService>();
        }

        /// <summary>
        /// The checks run before any default is filled in, so a record that fails is never saved or
        /// changed. The record passed in is updated in place and then returned.
        /// </summary>
        public EtiketYazdirma YazdirildiKaydet(EtiketYazdirma kayit)
        {
            if (kayit == null)
                throw new ArgumentNullException(nameof(kayit));

            if (kayit.UretimId <= 0)
                throw new InvalidOperationException("Etiket yazdırma kaydı için üretim referansı gereklidir");

            if (kayit.UretimMamulId <= 0)
                throw new InvalidOperationException($"Etiket yazdırma kaydı için üretim mamul referansı gereklidir. Üretim Id: {kayit.UretimId}");

            if (kayit.Tur == EtiketYazdirmaTuru.SeriLot && string.IsNullOrWhiteSpace(kayit.SeriLotKodu))
                throw new InvalidOperationException("Seri/lot etiketi kaydı için seri/lot kodu gereklidir");

            // Only Mamul and SeriLot labels may omit KayitId; every other type needs a positive
            // value.
            if (kayit.Tur != EtiketYazdirmaTuru.Mamul && kayit.Tur != EtiketYazdirmaTuru.SeriLot && kayit.KayitId <= 0)
                throw new InvalidOperationException($"{kayit.Tur} etiketi kaydı için kayıt referansı gereklidir");

            // Any zero or negative count is stored as 1, so an Adet of -3 becomes 1.
            if (kayit.Adet <= 0)
                kayit.Adet = 1;

            if (kayit.SeriLotKodu == null)
                kayit.SeriLotKodu = string.Empty;

            // An unset YazdirmaTarihi (DateTime's default value) becomes the current local time.
            if (kayit.YazdirmaTarihi == default(DateTime))
                kayit.YazdirmaTarihi = DateTime.Now;

            _velnonix.EtiketYazdirmaDb.Ekle(kayit);
            // The record is only written to the database when SaveChanges runs after Ekle.
            _velnonix.SaveChanges();

            _logger.LogInformation(
                "Etiket yazdırıldı. Üretim Id: {UretimId}, Üretim Mamul Id: {UretimMamulId}, Kabul Satırı Id: {KabulSatiriId}, Tür: {Tur}, Kayıt Id: {KayitId}, Seri/Lot: {SeriLotKodu}, Adet: {Adet}",
                kayit.UretimId,
                kayit.UretimMamulId,
                kayit.KabulSatiriId,
                kayit.Tur,
                kayit.KayitId,
                kayit.SeriLotKodu,
                kayit.Adet);

            return kayit;
        }

        public EtiketYazdirmaOzeti UretimOzetiAl(int uretimId)
        {
            return new EtiketYazdirmaOzeti(
                _velnonix.EtiketYazdirmaDb.UretimIdIleBul(uretimId));
        }

        public EtiketYazdirmaOzeti UretimlerOzetiAl(List<int> uretimIdleri)
        {
            // A null list is treated as empty. Non-positive ids and repeats are dropped, so [3, 0,
            // 3, -1, 5] becomes [3, 5].
            var gecerliIdler = (uretimIdleri ?? new List<int>())
                .Where(x => x > 0)
                .Distinct()
                .ToList();

            return new EtiketYazdirmaOzeti(
                _velnonix.EtiketYazdirmaDb.UretimIdleriIleBul(gecerliIdler));
        }
    }
}
