/*
 * Checks a preparation slip for output goods before it is saved or deleted, and returns the
 * problems found as a list of Turkish messages, empty when none are found. Saving runs four
 * private checks; each returns a flag and a message and stops at its first failing line, and the
 * messages are then added in a fixed order. Several checks load the output slip behind each
 * preparation line through the unit of work and look at that slip's preparation and loading lines.
 * The slip, the unit of work and the user id are set in the constructor and shared by every check.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;

namespace SOLRETOR.SELNOTIA.Infrastructure.Validators;

/// <summary>
/// MalCikisHazirlikFisi nesnesi validatorü
/// </summary>
public class MalCikisHazirlikFisiValidator
{
    /// <summary>
    /// MalCikisHazirlikFisi
    /// </summary>
    private readonly MalCikisHazirlikFisi _malCikisHazirlikFisi;

    /// <summary>
    /// Veritabanı işlemleri
    /// </summary>
    private readonly SELNOTIAUnitOfWork _selnotia;

    /// <summary>
    /// Kimliği
    /// </summary>
    private readonly int _kullaniciId;

    /// <summary>
    /// Yapıcı metot
    /// </summary>
    public MalCikisHazirlikFisiValidator(SELNOTIAUnitOfWork selnotia, MalCikisHazirlikFisi malCikisHazirlikFisi, int kullaniciId)
    {
        // Nothing is checked for null here, so a null slip or unit of work only throws once a
        // check dereferences it.
        _selnotia = selnotia;
        _malCikisHazirlikFisi = malCikisHazirlikFisi;
        _kullaniciId = kullaniciId;
    }

    /// <summary>
    /// Kayıt etme işlemi için hataları alır
    /// </summary>
    public List<string> KayitIslemiHatalariniAl()
    {
        // All four checks run before any message is added, so each one reads the database even
        // when an earlier check has already failed.
        List<string> hatalar = [];

        (bool malCikisFisiKullanildiMiHatasiVar, string malCikisFisiKullanildiMiHatasi) = MalCikisFisiKullanildiMi();
        (bool hazirlikFisiKullanildiMiHatasiVar, string hazirlikFisiKullanildiMiHatasi) = HazirlikFisiKullanildiMi();
        (bool miktarLimiti, string miktarLimitHatasi) = MiktarLimitKontrolu();
        (bool siraNoHatasiVar, string siraNoHatasi) = SiraNoHataKontrolu();

        // Each check adds at most one message, in this order: output slip used, preparation slip
        // used, quantity limit, line numbers.
        if (malCikisFisiKullanildiMiHatasiVar)
        {
            hatalar.Add(malCikisFisiKullanildiMiHatasi);
        }

        if (hazirlikFisiKullanildiMiHatasiVar)
        {
            hatalar.Add(hazirlikFisiKullanildiMiHatasi);
        }

        if (miktarLimiti)
        {
            hatalar.Add(miktarLimitHatasi);
        }

        if (siraNoHatasiVar)
        {
            hatalar.Add(siraNoHatasi);
        }

        // An empty list means no check found a problem.
        return hatalar;
    }

    /// <summary>
    /// Fiş silme işlemi için hataları alır
    /// </summary>
    public List<string> FisSilmeIslemiHatalariniAl()
    {
        List<string> hatalar = [];

        // This status check does not return, so a slip that is already prepared also gets the
        // per-line messages added below.
        if (_malCikisHazirlikFisi.Durum == MalCikisHazirlikFisiDurumu.Hazirlandi)
        {
            hatalar.Add("Hazırlandı durumunda olan fiş silinemez.");
        }

        // A message is added for each line whose output slip counts as used, so a slip with three
        // such lines gets the same message three times.
        for (int satirIndex = 0; satirIndex < _malCikisHazirlikFisi.Satirlar.Count; satirIndex++) // satırlar bitene kadar dön
        {
            MalCikisHazirlikFisSatiri hazirlikFisSatiri = _malCikisHazirlikFisi.Satirlar[satirIndex]; // satırı alıyoruz

            // The output slip is loaded again by the line's FisId on each pass, even when several
            // lines share one slip.
            MalCikisFisi malCikisFisi = _selnotia.MalCikisFisiDb.IdIleBul(hazirlikFisSatiri.MalCikisFisSatiri.FisId);
            // Any line of the output slip that has loading records or preparation records of another
            // preparation slip counts as used.
            if (malCikisFisi.Satirlar.Any(x => x.HazirlikFisSatirlari.Any(h => h.FisId != _malCikisHazirlikFisi.Id) ||
                    x.YuklemeFisSatirlari.Count > 0))
            {
                hatalar.Add($"{_malCikisHazirlikFisi.FisNo} numaralı Hazırlık fişi yükleme işlemlerinde veya başka bir hazırlık fişinde " +
                    "kullanıldığı için silinemez.");
            }
        }

        return hatalar;
    }

    /// <summary>
    /// MalCikisFisi kullanıldı mı kontrolü yapar
    /// </summary>
    private (bool hataVar, string hata) MalCikisFisiKullanildiMi()
    {
        // Returns at the first line whose output slip has any preparation or loading lines, with
        // no filter on the preparation slip's own id, and reports only that slip's number.
        for (int satirIndex = 0; satirIndex < _malCikisHazirlikFisi.Satirlar.Count; satirIndex++) // satırlar bitene kadar dön
        {
            MalCikisHazirlikFisSatiri hazirlikFisSatiri = _malCikisHazirlikFisi.Satirlar[satirIndex]; // satırı alıyoruz

            MalCikisFisi malCikisFisi = _selnotia.MalCikisFisiDb.IdIleBul(hazirlikFisSatiri.MalCikisFisSatiri.FisId);
            if (malCikisFisi.Satirlar.Any(x => x.HazirlikFisSatirlari.Count > 0 || x.YuklemeFisSatirlari.Count > 0))
            {
                return (true, malCikisFisi.FisNo + " Mal çıkış fişi zaten hazırlık veya yükleme sırasında kullanılmış.");
            }
        }

        return (false, string.Empty);
    }

    /// <summary>
    /// HazirlikFisi kullanıldı mı kontrolü yapar
    /// </summary>
    private (bool hataVar, string hata) HazirlikFisiKullanildiMi()
    {
        // Uses the same per-line condition as MalCikisFisiKullanildiMi on the same slips, so on
        // save both messages appear together or neither appears; this one carries the preparation
        // slip number.
        for (int satirIndex = 0; satirIndex < _malCikisHazirlikFisi.Satirlar.Count; satirIndex++) // satırlar bitene kadar dön
        {
            MalCikisHazirlikFisSatiri hazirlikFisSatiri = _malCikisHazirlikFisi.Satirlar[satirIndex]; // satırı alıyoruz

            MalCikisFisi malCikisFisi = _selnotia.MalCikisFisiDb.IdIleBul(hazirlikFisSatiri.MalCikisFisSatiri.FisId);
            if (malCikisFisi.Satirlar.Any(x => x.HazirlikFisSatirlari.Count > 0 || x.YuklemeFisSatirlari.Count > 0))
            {
                return (true, _malCikisHazirlikFisi.FisNo + " numaralı Hazırlık fişi yükleme işlemlerinde veya başka bir hazırlık " +
                    "fişinde kullanılmış.");
            }
        }

        return (false, string.Empty);
    }

    /// <summary>
    /// Miktar limit kontrolünü gerçekleştirir
    /// </summary>
    private (bool hataVar, string hata) MiktarLimitKontrolu()
    {
        // User parameters are read by the user id given to the constructor.
        KullaniciParametreleri kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(_kullaniciId);

        foreach (MalCikisHazirlikFisSatiri satir in _malCikisHazirlikFisi.Satirlar) // satırlar bitene kadar dön, satırları alıyoruz
        {
            // Lines are skipped when the output line's quantity is zero. Other lines compare their
            // own quantity with the output line's planning quantity.
            if (satir.MalCikisFisSatiri.Miktar == 0)
            {
                continue;
            }

            // With both flags set and a planning quantity of 10, a quantity of 8 fails here, a
            // quantity of 12 fails at the next check, and 10 passes.
            if (kullaniciParametreleri.MalCikisHazirlikFisiPlanlamaMiktarindanAzMiktarGirisineIzinVerme &&
                satir.Miktar < satir.MalCikisFisSatiri.PlanlamaMiktari)
            {
                return (true, $"'{satir.MalCikisFisSatiri.Kod}' kodlu malzeme için miktar planlama miktarının altındadır.");
            }

            // The two flags are independent, so with only the lower-limit flag set, a quantity of
            // 12 against a planning quantity of 10 passes.
            if (kullaniciParametreleri.MalCikisHazirlikFisiPlanlamaMiktarindanFazlaMiktarGirisineIzinVerme &&
                satir.Miktar > satir.MalCikisFisSatiri.PlanlamaMiktari)
            {
                return (true, $"'{satir.MalCikisFisSatiri.Kod}' kodlu malzeme için miktar planlama miktarının üstündedir.");
            }
        }

        return (false, string.Empty);
    }

    /// <summary>
    /// Sıra no ile ilgili hatayı alır
    /// </summary>
    private (bool hataVar, string hata) SiraNoHataKontrolu()
    {
        (bool hataVar, string hata) = SiraNoKontrolu.SiraNoKontrolEt(_malCikisHazirlikFisi.Satirlar, x => x.SiraNo);
        if (hataVar)
        {
            // Puts the preparation slip number in front of the detail text returned by
            // SiraNoKontrolu.SiraNoKontrolEt.
            return (true, _malCikisHazirlikFisi.FisNo + " numaralı mal çıkış hazırlık fişinde satır numarası hatası bulunmaktadır: " +
                hata);
        }

        return (false, string.Empty);
    }

    /// <summary>
    /// Malzeme izleme hareketi kontrolünü gerçekleştirir
    /// </summary>
    private (bool hataVar, string hata) MalzemeIzlemeHareketiKontrolu()
    {
        // Tracking entries are reached through each line's output line, and the check returns at
        // the first entry that has no movement.
        foreach (MalCikisHazirlikFisSatiri satir in _malCikisHazirlikFisi.Satirlar) // satırlar bitene kadar dön
        {
            for (int seriLotIndex = 0; seriLotIndex < satir.MalCikisFisSatiri.SeriLotlar.Count; seriLotIndex++)
            {
                if (satir.MalCikisFisSatiri.SeriLotlar[seriLotIndex].MalzemeIzlemeHareketi is null)
                {
                    // The index is the zero-based position of the entry within its output line.
                    return (true, $"Malzeme izleme bilgisi bulunamadı. Satır İndeksi: {seriLotIndex}");
                }
            }
        }

        return (false, string.Empty);
    }
}
