/*
 * For each MalCikisFisi that the lines of a MalCikisHazirlikFisi point at, the code loads the slip
 * through the shared SELNOTIAUnitOfWork. It copies the non-blank HareketOzelKodu,
 * HareketOzelKodu2, SatirAciklamasi and CikisIzlemeNumarasi values from the matching preparation
 * lines onto the slip's Malzeme lines. It then passes the slip to EkleGuncelleSil and logs what
 * changed.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure.Validators;

namespace SOLRETOR.SELNOTIA.Infrastructure.Services;

public class MalCikisHazirlikFisiService
{

    private readonly SELNOTIAUnitOfWork _selnotia;
    /// <summary>
    /// Created with MalCikisFisiService as its category, so these entries are logged under that
    /// category.
    /// </summary>
    private readonly ILogger<MalCikisFisiService> _logger;

    public MalCikisHazirlikFisiService(SELNOTIAUnitOfWork selnotia, ILoggerFactory loggerFactory)
    {
        _selnotia = selnotia;
        _logger = loggerFactory.CreateLogger<MalCikisFisiService>();
    }

    public void HazirlikYapilanMalCikisFisiAlanlariGuncelle
    (MalCikisHazirlikFisi fis)
    {
        // Distinct makes each slip load and save once, even when several preparation lines hit the
        // same slip; line FisIds 5, 5 and 8 give [5, 8].
        List<int> fisIdleri = fis.Satirlar
            .Select(x => x.MalCikisFisSatiri.FisId)
            .Distinct()
            .ToList();

        _logger.LogDebug($"HazirlikYapilanMalCikisFisiAlanlariGuncelle: {string.Join(", ", fisIdleri)}");

        foreach (var malCikisFisiId in fisIdleri)
        {
            var malCikisFisi = _selnotia.MalCikisFisiDb.IdIleBul(malCikisFisiId);
            // A missing slip throws out of the whole call, after earlier slips in the list have
            // already been passed to EkleGuncelleSil.
            if (malCikisFisi == null) throw new InvalidOperationException($"Mal çıkış fişi bulunamadı. Id: {malCikisFisiId}");
            
            List<string> mesajlar = new List<string>();

            foreach (var malCikisFisiSatiri in malCikisFisi.Satirlar)
            {
                // Lines of any other MalCikisFisSatiriTuru are left untouched.
                if (malCikisFisiSatiri.Tur == MalCikisFisSatiriTuru.Malzeme)
                {
                    // Every preparation line whose MalCikisFisSatiriId matches is applied in turn,
                    // so when two match, the later non-blank values overwrite the earlier ones.
                    foreach (var malCikisHazirlikFisSatiri in fis.Satirlar)
                    {
                        if (malCikisHazirlikFisSatiri.MalCikisFisSatiriId == malCikisFisiSatiri.Id)
                        {
                            // Blank or whitespace values keep the existing field, so a preparation
                            // line can set these fields but never clear them.
                            if (!string.IsNullOrWhiteSpace(malCikisHazirlikFisSatiri.HareketOzelKodu))
                            {
                                malCikisFisiSatiri.HareketOzelKodu = malCikisHazirlikFisSatiri.HareketOzelKodu;
                            }
                            if (!string.IsNullOrWhiteSpace(malCikisHazirlikFisSatiri.HareketOzelKodu2))
                            {
                                malCikisFisiSatiri.HareketOzelKodu2 = malCikisHazirlikFisSatiri.HareketOzelKodu2;
                            }
                            if (!string.IsNullOrWhiteSpace(malCikisHazirlikFisSatiri.SatirAciklamasi))
                            {
                                malCikisFisiSatiri.SatirAciklamasi = malCikisHazirlikFisSatiri.SatirAciklamasi;
                            }
                            if (!string.IsNullOrWhiteSpace(malCikisHazirlikFisSatiri.CikisIzlemeNumarasi))
                            {
                                malCikisFisiSatiri.CikisIzlemeNumarasi = malCikisHazirlikFisSatiri.CikisIzlemeNumarasi;
                            }

                            // Recorded for every match, even when all four source values were
                            // blank and nothing changed.
                            mesajlar.Add($"SatırId={malCikisFisiSatiri.Id}: HareketOzelKod, HareketOzelKod2, SatirAciklamasi ve CikisIzlemeNumarasi güncellendi (HazırlıkSatırId={malCikisHazirlikFisSatiri.Id})");
                        }
                    }
                }
            }

            // Called whether or not any line matched.
            _selnotia.MalCikisFisiDb.EkleGuncelleSil(malCikisFisi);                
        
            if (mesajlar.Count == 0)
            {
                _logger.LogDebug($"{malCikisFisi.Id} idli mal çıkış Hazırlık fişi için değişiklik yapılmadı");
            }
            else
            {
                _logger.LogDebug($"{malCikisFisi.Id} idli mal çıkış Hazırlık fişi için yapılan değişiklikler: {string.Join(", ", mesajlar)}");
            }            
        }
    }
}
