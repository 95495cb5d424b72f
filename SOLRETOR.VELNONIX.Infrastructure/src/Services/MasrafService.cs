/*
 * Looks up a cost card by id and returns its amount and currency in a MaliyetSonuc. Along the way
 * it appends readable step messages to the result's Islemler.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Services;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class MasrafService
    {
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<BirimService> _logger;
        public MasrafService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<BirimService>();
        }
        /// <summary>
        /// Masraf kartı üzerinden maliyeti hesaplar
        /// </summary>
        public MaliyetSonuc TanimliMaliyetiAl(short firmaNo, int masrafId)
        {
            MaliyetSonuc sonuc = new MaliyetSonuc();
            sonuc.Islemler.Add($"Tanımlı masraf maliyeti hesaplanıyor. Masraf Id: {masrafId}");

            Masraf masraf = _velnonix.MasrafDb.IdIleBul(masrafId);
            // The code treats a value of 1 in Aktif as out of use. Both a missing record and such
            // a record give a cost of 0.
            if (masraf == null || masraf.Aktif == 1)
                sonuc.Islemler.Add("Masraf " + (masraf == null ? "bulunamadı" : "kullanım dışı"));

            sonuc.Maliyet = masraf == null || masraf.Aktif == 1 ? 0 : masraf.Tutar;
            // The currency is copied even for an out-of-use record, so a result can carry a
            // currency next to a zero cost.
            if (masraf != null)
                sonuc.DovizTuru = (CURTYPE)Convert.ToInt16(masraf.DovizTuru);

            sonuc.Islemler.Add($"Sonuç maliyet:{sonuc.Maliyet}");

            return sonuc;
        }
    }
}
