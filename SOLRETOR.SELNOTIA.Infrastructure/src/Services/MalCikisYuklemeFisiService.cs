/*
 * Links MalCikisYuklemeFisi records to the distinct MalCikisFisi slips their lines point at, all
 * through the shared SELNOTIAUnitOfWork. ERPFisleriniIsleAsync validates each loading slip and
 * hands its linked slip ids to MalCikisFisiService, summing the results into one TopluIslemSonuc.
 * ERPFisiniGeriAlAsync reverses only the linked slips already marked ERPFisiIslendi.
 * YuklemeYapilanMalCikisFisiAlanlariGuncelle copies non-blank header and line values onto the
 * linked slips. ERPFisiIslemeDurumunuGuncelleTx derives the loading slip's processing status from
 * the linked slips, saves it, and then refreshes any related SevkiyatPlaniFisi records.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure.Validators;
using System.Threading.Tasks;

namespace SOLRETOR.SELNOTIA.Infrastructure.Services;

public class MalCikisYuklemeFisiService
{
    private readonly SELNOTIAUnitOfWork _selnotia;
    /// <summary>
    /// Created with MalCikisFisiService as its category, so entries are logged under that category.
    /// </summary>
    private readonly ILogger<MalCikisFisiService> _logger;

    public MalCikisYuklemeFisiService(SELNOTIAUnitOfWork selnotia, ILoggerFactory loggerFactory)
    {
        _selnotia = selnotia;
        _logger = loggerFactory.CreateLogger<MalCikisFisiService>();
    }

    /// <summary>
    /// Ids are handled in order. An unknown id throws out of the call, so the counts gathered for
    /// earlier ids are never returned.
    /// </summary>
    public async Task<TopluIslemSonuc> ERPFisleriniIsleAsync(int[] idler, int kullaniciId)
    {
        _logger.LogDebug($"ERPFisleriniIsle: {string.Join(", ", idler)}");

        TopluIslemSonuc sonuc = new TopluIslemSonuc();

        foreach (int id in idler)
        {
            var malCikisYuklemeFisi = _selnotia.MalCikisYuklemeFisiDb.IdIleBul(id);
            if (malCikisYuklemeFisi == null) throw new InvalidOperationException($"Mal çıkış yükleme fişi bulunamadı. Id: {id}");

            // A new validator is built for each loading slip together with the user id. Any
            // returned message skips that slip without calling MalCikisFisiService.
            var malCikisYuklemeFisiValidasyonSonucu = new MalCikisYuklemeFisiValidator(_selnotia, malCikisYuklemeFisi, kullaniciId);

            var mesajlar = malCikisYuklemeFisiValidasyonSonucu.FisIsleIslemiHatalariniAl();
            if (mesajlar.Count > 0)
            {
                _logger.LogWarning($"Mal Çıkış Yükleme Fişi No: {malCikisYuklemeFisi.FisNo} için validasyon hataları: {string.Join(", ", mesajlar)}");
                // The whole loading slip counts as one failure, however many validation messages
                // it produced.
                sonuc.BasarisizAdet++;
                sonuc.Mesajlar.AddRange(mesajlar.Select(h => $"{malCikisYuklemeFisi.FisNo} numaralı fişte {h}"));
                continue;
            }

            List<int> fisIdleri = malCikisYuklemeFisi.Satirlar               
                .Select(x => x.MalCikisFisSatiri.FisId)
                .Distinct()
                .ToList();

            _logger.LogDebug($"Mal Çıkış Yükleme Fişi No: {malCikisYuklemeFisi.FisNo} => Mal Çıkış Fişleri: {string.Join(", ", fisIdleri)}");

            try
            {
                // The counts added here are those MalCikisFisiService reports for the individual
                // MalCikisFisi ids. A loading slip linking slips 5 and 8, with one success and one
                // failure, adds 1 to each count.
                var sonucMalCikisFisi = await _selnotia.ServiceContext.MalCikisFisiService.ERPFisleriniIsleAsync(fisIdleri.ToArray(), kullaniciId);
                sonuc.BasariliAdet += sonucMalCikisFisi.BasariliAdet;
                sonuc.BasarisizAdet += sonucMalCikisFisi.BasarisizAdet;
                sonuc.Mesajlar.AddRange(sonucMalCikisFisi.Mesajlar);
            }
            catch (Exception ex)
            {
                // An exception from the forwarded call counts the loading slip as one failure with
                // ex.Message and lets the loop go on to the next id.
                _logger.LogError(ex, $"Mal Çıkış Yükleme Fişi No: {malCikisYuklemeFisi.FisNo}  işlenirken hata oluştu");
                sonuc.BasarisizAdet++;
                sonuc.Mesajlar.Add($"Mal Çıkış Yükleme Fişi No: {malCikisYuklemeFisi.FisNo} => {ex.Message}");
            }
        }

        return sonuc;
    }

    /// <summary>
    /// geriAlmayaZorla is passed unchanged to MalCikisFisiService.ERPFisiniGeriAlAsync for each
    /// linked slip. With three linked slips, one unprocessed, one reversed and one throwing, the
    /// result is BasariliAdet 1 and BasarisizAdet 1.
    /// </summary>
    public async Task<TopluIslemSonuc> ERPFisiniGeriAlAsync(int id, bool geriAlmayaZorla)
    {
        TopluIslemSonuc sonuc = new TopluIslemSonuc();

        var malCikisYuklemeFisi = _selnotia.MalCikisYuklemeFisiDb.IdIleBul(id);
        if (malCikisYuklemeFisi == null) throw new InvalidOperationException($"Mal çıkış yükleme fişi bulunamadı. Id: {id}");

        List<int> fisIdleri = malCikisYuklemeFisi.Satirlar
                .Select(x => x.MalCikisFisSatiri.FisId)
                .Distinct()
                .ToList();

        foreach (var malCikisFisiId in fisIdleri)
        {
            var hazirlikFisi = _selnotia.MalCikisFisiDb.IdIleBul(malCikisFisiId);
            // This lookup sits outside the try, so a missing slip aborts the remaining reversals
            // instead of being counted as a failure.
            if (hazirlikFisi == null) throw new InvalidOperationException($"Mal çıkış fişi bulunamadı. Id: {malCikisFisiId}");
            var hazirlikFisiNo = hazirlikFisi.FisNo;

            try
            {
                // A slip not yet processed is skipped and counted as neither success nor failure.
                if (hazirlikFisi.ERPFisiIslendi)
                {
                    await _selnotia.ServiceContext.MalCikisFisiService.ERPFisiniGeriAlAsync(malCikisFisiId, geriAlmayaZorla);
                    sonuc.BasariliAdet++;
                    sonuc.Mesajlar.Add($"{hazirlikFisiNo} (#{malCikisFisiId}) numaralı fiş başarı ile geri alındı");
                }
            }
            catch (InvalidOperationException ex)
            {
                // For InvalidOperationException the message reaches the result; other exceptions
                // below add only a generic message, with details kept in the log.
                _logger.LogError(ex, $"{hazirlikFisiNo} (#{malCikisFisiId}) numaralı fiş için hata oluştu: {ex.Message}");
                sonuc.BasarisizAdet++;
                sonuc.Mesajlar.Add($"{hazirlikFisiNo} (#{malCikisFisiId}) numaralı fiş için hata oluştu: {ex.Message}");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"{hazirlikFisiNo} (#{malCikisFisiId}) numaralı fiş için hata oluştu");
                sonuc.BasarisizAdet++;
                sonuc.Mesajlar.Add($"{hazirlikFisiNo} (#{malCikisFisiId}) numaralı fiş için hata oluştu");
            }
        }

        return sonuc;
    }


    /// <summary>
    /// Header values overwrite a linked slip only when they are non-blank strings or positive ids,
    /// so this method can set fields but never clear them. The line fields follow the same matching
    /// and non-blank rules used for preparation lines.
    /// </summary>
    public void YuklemeYapilanMalCikisFisiAlanlariGuncelle(MalCikisYuklemeFisi fis)
    {
        List<int> fisIdleri = fis.Satirlar
            .Select(x => x.MalCikisFisSatiri.FisId)
            .Distinct()
            .ToList();

        _logger.LogDebug($"YuklemeYapilanMalCikisFisiAlanlariGuncelle: {string.Join(", ", fisIdleri)}");

        foreach (var malCikisFisiId in fisIdleri)
        {
            var malCikisFisi = _selnotia.MalCikisFisiDb.IdIleBul(malCikisFisiId);
            if (malCikisFisi == null) throw new InvalidOperationException($"Mal çıkış fişi bulunamadı. Id: {malCikisFisiId}");
            
            List<string> mesajlar = new List<string>();

            if (!string.IsNullOrWhiteSpace(fis.Aciklama))
            {
                malCikisFisi.Aciklama = fis.Aciklama;
            }
            if (!string.IsNullOrWhiteSpace(fis.OzelKod))
            {
                malCikisFisi.OzelKod = fis.OzelKod;
            }
            if (!string.IsNullOrWhiteSpace(fis.BelgeNo))
            {
                malCikisFisi.BelgeNo = fis.BelgeNo;
            }
            // `is > 0` is false for null, zero and negatives, so SurucuId is copied only when it
            // holds a positive value.
            if (fis.SurucuId is > 0)
            {
                malCikisFisi.SurucuId = fis.SurucuId;
            }
            if (!string.IsNullOrWhiteSpace(fis.SurucuTCNo))
            {
                malCikisFisi.SurucuTCNo = fis.SurucuTCNo;
            }
            if (!string.IsNullOrWhiteSpace(fis.SurucuAd))
            {
                malCikisFisi.SurucuAd = fis.SurucuAd;
            }
            if (!string.IsNullOrWhiteSpace(fis.SurucuSoyad))
            {
                malCikisFisi.SurucuSoyad = fis.SurucuSoyad;
            }
            if (!string.IsNullOrWhiteSpace(fis.Plaka))
            {
                malCikisFisi.Plaka = fis.Plaka;
            }
            if (!string.IsNullOrWhiteSpace(fis.DorseNo))
            {
                malCikisFisi.DorseNo = fis.DorseNo;
            }
            // Same rule as SurucuId: a null or non-positive TasiyiciId leaves the slip's value as
            // it is.
            if (fis.TasiyiciId is > 0)
            {
                malCikisFisi.TasiyiciId = fis.TasiyiciId;
            }
            if (!string.IsNullOrWhiteSpace(fis.TasiyiciKodu))
            {
                malCikisFisi.TasiyiciKodu = fis.TasiyiciKodu;
            }


            // Only Malzeme lines are matched, and every loading line with the same
            // MalCikisFisSatiriId is applied in turn, later non-blank values winning.
            foreach (var malCikisFisiSatiri in malCikisFisi.Satirlar)
            {
                if (malCikisFisiSatiri.Tur == MalCikisFisSatiriTuru.Malzeme)
                {
                    foreach (var malCikisYuklemeFisSatiri in fis.Satirlar)
                    {
                        if (malCikisYuklemeFisSatiri.MalCikisFisSatiriId == malCikisFisiSatiri.Id)
                        {
                            if (!string.IsNullOrWhiteSpace(malCikisYuklemeFisSatiri.HareketOzelKodu))
                            {
                                malCikisFisiSatiri.HareketOzelKodu = malCikisYuklemeFisSatiri.HareketOzelKodu;
                            }
                            if (!string.IsNullOrWhiteSpace(malCikisYuklemeFisSatiri.HareketOzelKodu2))
                            {
                                malCikisFisiSatiri.HareketOzelKodu2 = malCikisYuklemeFisSatiri.HareketOzelKodu2;
                            }
                            if (!string.IsNullOrWhiteSpace(malCikisYuklemeFisSatiri.SatirAciklamasi))
                            {
                                malCikisFisiSatiri.SatirAciklamasi = malCikisYuklemeFisSatiri.SatirAciklamasi;
                            }
                            if (!string.IsNullOrWhiteSpace(malCikisYuklemeFisSatiri.CikisIzlemeNumarasi))
                            {
                                malCikisFisiSatiri.CikisIzlemeNumarasi = malCikisYuklemeFisSatiri.CikisIzlemeNumarasi;
                            }

                            // Added for every match, even when every source value was blank.
                            mesajlar.Add($"SatırId={malCikisFisiSatiri.Id}: HareketOzelKod, HareketOzelKod2, SatirAciklamasi ve CikisIzlemeNumarasi güncellendi (YüklemeSatırId={malCikisYuklemeFisSatiri.Id})");
                        }
                    }
                }
            }

            _selnotia.MalCikisFisiDb.EkleGuncelleSil(malCikisFisi);                
        
            // Only line matches fill mesajlar, so a slip whose header alone changed is still
            // logged as having no changes.
            if (mesajlar.Count == 0)
            {
                _logger.LogDebug($"{malCikisFisi.Id} idli mal çıkış yükleme fişi için değişiklik yapılmadı");
            }
            else
            {
                _logger.LogDebug($"{malCikisFisi.Id} idli mal çıkış yükleme fişi için yapılan değişiklikler: {string.Join(", ", mesajlar)}");
            }            
            
        }
    }

    /// <summary>
    /// Shown code has no transaction of its own; the one SaveChanges call below persists the status
    /// change.
    /// </summary>
    public void ERPFisiIslemeDurumunuGuncelleTx(int yuklemeFisiId)
    {
        var yuklemeFisi = _selnotia.MalCikisYuklemeFisiDb.IdIleBul(yuklemeFisiId);

        if (yuklemeFisi == null) throw new InvalidOperationException($"Yükleme fişi bulunamadı. Id: {yuklemeFisiId}");

        List<int> fisIdleri = yuklemeFisi.Satirlar
                .Select(x => x.MalCikisFisSatiri.FisId)
                .Distinct()
                .ToList();

        // The lookup is limited to the loading slip's ERPVeritabani, FirmaNo and DonemNo, so a
        // linked slip outside that scope is not counted.
        var malCikisFisleri = _selnotia.MalCikisFisiDb.Bul(yuklemeFisi.ERPVeritabani, yuklemeFisi.FirmaNo, yuklemeFisi.DonemNo, new MalCikisFisiFiltre { Idler = fisIdleri });

        int erpFisIslendiAdet = malCikisFisleri.Count(x => x.ERPFisiIslendi);

        // With three linked ids: 0 processed gives Islenmedi, 3 gives Islendi, and 1 or 2 give
        // KismiIslendi. A slip with no lines has an empty id list and lands on Islenmedi, because
        // this branch is checked first.
        if (erpFisIslendiAdet == 0)
            yuklemeFisi.ERPFisiIslemeDurumu = MalCikisYuklemeFisiERPFisIslemeDurumu.Islenmedi;
        else if (erpFisIslendiAdet == fisIdleri.Count)
            yuklemeFisi.ERPFisiIslemeDurumu = MalCikisYuklemeFisiERPFisIslemeDurumu.Islendi;
        else
            yuklemeFisi.ERPFisiIslemeDurumu = MalCikisYuklemeFisiERPFisIslemeDurumu.KismiIslendi;


        _selnotia.MalCikisYuklemeFisiDb.Guncelle(yuklemeFisi);
        // Saving before the loop below keeps the new status even if a SevkiyatPlaniFisi update
        // then throws.
        _selnotia.SaveChanges();

        foreach (var malCikisFisi in malCikisFisleri)
        {
            // Null and non-positive ids are skipped, and the pattern guarantees that Value is
            // non-null. Two slips sharing one plan id trigger two updates for that plan.
            if (malCikisFisi.SevkiyatPlaniFisiId is > 0)
            {
                _selnotia.ServiceContext.SevkiyatPlaniFisiService.FisCikisDurumunuGuncelle(malCikisFisi.SevkiyatPlaniFisiId.Value);
            }
        }
    }
}
