/*
 * Checks an outbound loading slip before it is saved, processed into the ERP or deleted, and
 * returns the problems found as a list of messages, where an empty list means the operation may go
 * ahead. Each public method runs private checks and collects their messages. Most checks look up
 * each line's source outbound slip through `_selnotia.MalCikisFisiDb` and see whether that slip's
 * lines already have preparation or loading lines. Other checks compare line quantities against
 * flags in the user parameters for `_kullaniciId`. Each check that returns a `(bool, string)` pair
 * stops at the first failing line, so it adds at most one message.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
namespace SOLRETOR.SELNOTIA.Infrastructure.Validators;

using ApplicationCore.Models;

public class MalCikisYuklemeFisiValidator
{
    private readonly MalCikisYuklemeFisi _malCikisYuklemeFisi;
    private readonly SELNOTIAUnitOfWork _selnotia;
    private readonly int _kullaniciId;

    public MalCikisYuklemeFisiValidator(SELNOTIAUnitOfWork selnotia, MalCikisYuklemeFisi malCikisYuklemeFisi, int kullaniciId)
    {
        _selnotia = selnotia;
        _malCikisYuklemeFisi = malCikisYuklemeFisi;
        _kullaniciId = kullaniciId;
    }

    /// <summary>
    /// All three checks run before any message is added, so messages always appear in this order:
    /// source slip already used, quantity limit, then line numbering.
    /// </summary>
    public List<string> KayitIslemiHatalariniAl()
    {
        var hatalar = new List<string>();

        var (malCikisFisiKullanildiHata, malCikisFisiKullanildiMesaj) = MalCikisFisiKullanildiMi();
        var (miktarLimitHata, miktarLimitMesaj) = MiktarLimitKontrolu();
        var (siraNoHata, siraNoMesaj) = SiraNoHataKontrolu();

        if (malCikisFisiKullanildiHata)
        {
            hatalar.Add(malCikisFisiKullanildiMesaj);
        }

        if (miktarLimitHata)
        {
            hatalar.Add(miktarLimitMesaj);
        }

        if (siraNoHata)
        {
            hatalar.Add(siraNoMesaj);
        }

        return hatalar;
    }

    public List<string> FisIsleIslemiHatalariniAl()
    {
        var hatalar = new List<string>();

        var (islemGormusFisiKullanildiHata, islemGormusFisiKullanildiMesaj) = YuklemeFisiKullanildiMi();
        var (miktarGirisHata, miktarGirisMesajlari) = MiktarGirisKontrolu();

        if (islemGormusFisiKullanildiHata)
        {
            hatalar.Add(islemGormusFisiKullanildiMesaj);
        }

        if (miktarGirisHata)
        {
            hatalar.AddRange(miktarGirisMesajlari);
        }

        return hatalar;
    }

    public List<string> FisSilmeIslemiHatalariniAl()
    {
        var hatalar = new List<string>();

        // Both partial and full ERP processing block deletion.
        if (_malCikisYuklemeFisi.ERPFisiIslemeDurumu == MalCikisYuklemeFisiERPFisIslemeDurumu.KismiIslendi ||
            _malCikisYuklemeFisi.ERPFisiIslemeDurumu == MalCikisYuklemeFisiERPFisIslemeDurumu.Islendi)
        {
            hatalar.Add("Fiş işlendiği için silinemez.");
        }

        if (_malCikisYuklemeFisi.Durum == MalCikisYuklemeFisiDurumu.Yuklendi)
        {
            hatalar.Add("Yüklendi durumunda olan fiş silinemez.");
        }
        
        // The message names this loading slip's own number, so several blocked lines add identical
        // messages.
        for (var i = 0; i < _malCikisYuklemeFisi.Satirlar.Count; i++)
        {
            var satir = _malCikisYuklemeFisi.Satirlar[i];
            var malCikisFisi = _selnotia.MalCikisFisiDb.IdIleBul(satir.MalCikisFisSatiri.FisId);
            
            // True when any line of the source outbound slip already has preparation lines or
            // loading lines of another slip, which blocks deletion despite what the variable name suggests.
            bool hazirlikIskemdeKullanilmamis = malCikisFisi.Satirlar.Any(x => x.HazirlikFisSatirlari.Count > 0 || x.YuklemeFisSatirlari.Any(y => y.FisId != _malCikisYuklemeFisi.Id));
            
            if (hazirlikIskemdeKullanilmamis)
            {
                hatalar.Add($"{_malCikisYuklemeFisi.FisNo} numaralı Hazırlık fişi yükleme işlemlerinde veya başka bir hazırlık fişinde kullanıldığı için silinemez.");
            }
        }

        return hatalar;
    }

    /// <summary>
    /// Reports the first source outbound slip that has any preparation or loading line. Unlike
    /// `YuklemeFisiKullanildiMi`, loading lines that belong to this slip also count here.
    /// </summary>
    private (bool, string) MalCikisFisiKullanildiMi()
    {
        for (var i = 0; i < _malCikisYuklemeFisi.Satirlar.Count; i++)
        {
            var satir = _malCikisYuklemeFisi.Satirlar[i];

            var malCikisFisi = _selnotia.MalCikisFisiDb.IdIleBul(satir.MalCikisFisSatiri.FisId);

            var kullanildiMi = malCikisFisi.Satirlar.Any(x => x.HazirlikFisSatirlari.Count > 0 || x.YuklemeFisSatirlari.Count > 0);
            
            if (kullanildiMi)
            {
                return (true, $"{malCikisFisi.FisNo} Mal çıkış fişi zaten hazırlık veya yükleme sırasında kullanılmış.");
            }
        }

        return (false, string.Empty);
    }
    
    private (bool, string) YuklemeFisiKullanildiMi()
    {
        for (var i = 0; i < _malCikisYuklemeFisi.Satirlar.Count; i++)
        {
            var satir = _malCikisYuklemeFisi.Satirlar[i];

            var malCikisFisi = _selnotia.MalCikisFisiDb.IdIleBul(satir.MalCikisFisSatiri.FisId);

            // Only loading lines whose `FisId` differs from this slip's `Id` count, so this slip's
            // own links to the source slip do not trigger the error.
            var kullanildiMi = malCikisFisi.Satirlar.Any(x =>  x.YuklemeFisSatirlari.Any(y => y.FisId != _malCikisYuklemeFisi.Id));
            
            if (kullanildiMi)
            {
                return (true, $"{_malCikisYuklemeFisi.FisNo} numaralı fiş başka bir yükleme fişinde kullanıldığı için silinemez.");
            }
        }

        return (false, string.Empty);
    }

    /// <summary>
    /// Compares each line's loaded quantity with its source line's planning quantity, and each
    /// direction is checked only when its user flag is set. For example, with `PlanlamaMiktari` 10,
    /// `Miktar` 8 and the "less" flag on, the line fails as below plan.
    /// </summary>
    private (bool, string) MiktarLimitKontrolu()
    {
        var kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(_kullaniciId);
        
        foreach (var satir in _malCikisYuklemeFisi.Satirlar)
        {
            // The skip tests the source line's `Miktar`, not its planning quantity.
            if(satir.MalCikisFisSatiri.Miktar == 0)
            {
                continue;
            }
            
            if (kullaniciParametreleri.MalCikisYuklemeFisiPlanlamaMiktarindanAzMiktarGirisineIzinVerme && satir.Miktar < satir.MalCikisFisSatiri.PlanlamaMiktari)
            {
                return (true, $"'{satir.MalCikisFisSatiri.Kod}' kodlu malzeme için miktar planlama miktarının altındadır.");
            }
            
            if (kullaniciParametreleri.MalCikisYuklemeFisiPlanlamaMiktarindanFazlaMiktarGirisineIzinVerme && satir.Miktar > satir.MalCikisFisSatiri.PlanlamaMiktari)
            {
                return (true, $"'{satir.MalCikisFisSatiri.Kod}' kodlu malzeme için miktar planlama miktarının üstündedir.");
            }
        }

        return (false, string.Empty);
    }
    
    /// <summary>
    /// Unlike the other checks, this one collects a message for every line whose quantity is zero
    /// or negative instead of stopping at the first.
    /// </summary>
    private (bool, List<string>) MiktarGirisKontrolu()
    {
        var kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(_kullaniciId);
      
        // When the user may process zero-quantity lines, the whole check is bypassed.
        if(kullaniciParametreleri.MalCikisYuklemeERPFisIsleSifirMiktarliSatirlaraIzinVer)
        {
            return (false, new());
        }

        var mesajlar = new List<string>();
        
        foreach (var satir in _malCikisYuklemeFisi.Satirlar)
        {
            if (satir.Miktar <= 0)
            {
                var sevkiyatIleIlgili = !string.IsNullOrWhiteSpace(satir.SevkiyatPlaniKodu);
                // A line with a non-blank shipment plan code is identified by that code; otherwise
                // it is identified by its outbound slip number.
                var prefix = sevkiyatIleIlgili?$"{satir.SevkiyatPlaniKodu} sevkiyat kodlu,":$"{satir.MalCikisFisNo} mal çıkış fiş numaralı, ";
                mesajlar.Add($"{prefix} {satir.MalCikisFisSatiri.Kod} kodlu malzeme için miktar girişi yapılmamış");
            }
        }

        // The error flag is true exactly when at least one message was collected.
        return (mesajlar.Any(), mesajlar);
    }

    private (bool, string) SiraNoHataKontrolu()
    {
        // The line-numbering rules live in `SiraNoKontrolu`, and this method only picks `SiraNo`
        // as the key and wraps the returned messages into one error naming the slip.
        var (hataVarMi, mesajlar) = SiraNoKontrolu.SiraNoKontrolEt(_malCikisYuklemeFisi.Satirlar,
            x => x.SiraNo);

        if (hataVarMi)
        {
            return (true, $"{_malCikisYuklemeFisi.FisNo} numaralı mal çıkış yükleme fişinde satır numarası hatası bulunmaktadır: {mesajlar}");
        }

        return (false, string.Empty);
    }
    
    /// <summary>
    /// Fails on the first serial/lot entry of any line's source line that has no
    /// `MalzemeIzlemeHareketi`. The reported index is that entry's position within its line.
    /// </summary>
    private (bool, string) MalzemeIzlemeHareketiKontrolu()
    {
        foreach (var satir in _malCikisYuklemeFisi.Satirlar)
        {
            for (var seriLotIndeksi = 0; seriLotIndeksi < satir.MalCikisFisSatiri.SeriLotlar.Count; seriLotIndeksi++)
            {
                var satirSeriLot = satir.MalCikisFisSatiri.SeriLotlar[seriLotIndeksi];
                
                if(satirSeriLot.MalzemeIzlemeHareketi == null)
                {
                    return (true, $"Malzeme izleme bilgisi bulunamadı. Satır İndeksi: {seriLotIndeksi}");
                }
            }
        }
    
        return (false, string.Empty);
    }
}
