using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;

namespace SOLRETOR.SELNOTIA.Infrastructure.Validators;

/// <summary>
/// Fiş nesnesi validatorü
/// </summary>
public class MalCikisFisiValidator
{
    /// <summary>
    /// Fiş
    /// </summary>
    private readonly MalCikisFisi _malCikisFisi;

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
    public MalCikisFisiValidator(SELNOTIAUnitOfWork selnotia, MalCikisFisi malCikisFisi, int kullaniciId)
    {
        // Holds references only; nothing is read from the unit of work until one of the public
        // methods runs.
        _selnotia = selnotia;
        _malCikisFisi = malCikisFisi;
        _kullaniciId = kullaniciId;
    }

    /// <summary>
    /// Kayıt etme işlemi için hataları alır
    /// </summary>
    public List<string> KayitIslemiHatalariniAl()
    {
        List<string> hatalar = [];

        // Every check runs before any message is added, so a save reports one message per failing
        // check and each check names only its first failing line.
        bool dovizTuruFarkiVarMi = DovizTuruFarkiVarMi();

        (bool VaryantHatasiVar, string VaryantHatasi) = VaryantKontrolu();

        (bool malzemeIzlemeMiktariHatasiVar, string malzemeIzlemeMiktariHatasi) = MalzemeIzlemeMiktariKontrolu(IslemYeri.Kaydet);

        (bool seriLotHatasiVar, string seriLotHatasi) = SeriLotKontrolu();

        (bool malzemeIzlemeHareketiFarkliHatasiVar, string malzemeIzlemeHareketiFarkliHatasi) = MalzemeIzlemeHareketiKontrolu();

        (bool malzemeIzlemeNumarasiSecimiZorunluHatasiVar, string malzemeIzlemeNumarasiSecimiZorunluHatasi) = MalzemeIzlemeNumarasiSecimiZorunluluguKontrolu();

        (bool selnotiaStokYeriHatasiVar, string selnotiaStokYeriHatasi) = SELNOTIAStokYeriKontrolu(IslemYeri.Kaydet);

        (bool erpStokYeriHatasiVar, string erpStokYeriHatasi) = ERPStokYeriKontrolu();

        (bool planlamaMiktarLimiti, string planlamaMiktarLimitHatasi) = PlanlamaMiktariLimitKontrolu();

        (bool miktarLimiti, string miktarLimitHatasi) = MiktarLimitKontrolu();

        (bool siraNoHatasiVar, string siraNoHatasi) = SiraNoHataKontrolu();

        // Messages are added in a fixed order (currency, variant, tracking quantity, serial/lot,
        // tracking movement, tracking number, SELNOTIA location, ERP location, planning limit,
        // quantity limit, line numbers), which is the order the caller sees them.
        if (dovizTuruFarkiVarMi)
        {
            hatalar.Add("Satırlarda bulunan döviz türü ile fiş döviz türü aynı olmalıdır");
        }

        if (VaryantHatasiVar)
        {
            hatalar.Add(VaryantHatasi);
        }

        if (malzemeIzlemeMiktariHatasiVar)
        {
            hatalar.Add(malzemeIzlemeMiktariHatasi);
        }

        if (seriLotHatasiVar)
        {
            hatalar.Add(seriLotHatasi);
        }

        if (malzemeIzlemeHareketiFarkliHatasiVar)
        {
            hatalar.Add(malzemeIzlemeHareketiFarkliHatasi);
        }

        if (malzemeIzlemeNumarasiSecimiZorunluHatasiVar)
        {
            hatalar.Add(malzemeIzlemeNumarasiSecimiZorunluHatasi);
        }

        if (selnotiaStokYeriHatasiVar)
        {
            hatalar.Add(selnotiaStokYeriHatasi);
        }

        if (erpStokYeriHatasiVar)
        {
            hatalar.Add(erpStokYeriHatasi);
        }

        if (planlamaMiktarLimiti)
        {
            hatalar.Add(planlamaMiktarLimitHatasi);
        }

        if (miktarLimiti)
        {
            hatalar.Add(miktarLimitHatasi);
        }

        if (siraNoHatasiVar)
        {
            hatalar.Add(siraNoHatasi);
        }

        return hatalar;
    }

    /// <summary>
    /// WMS Fişi işleme işlemi için hataları alır
    /// </summary>
    public List<string> FisIsleIslemiHatalariniAl()
    {
        // Posting skips the currency, variant, movement, limit and line-number checks that saving
        // runs, and adds a check that at least one line has a positive quantity.
        List<string> hatalar = [];

        (bool miktarHatasiVar, string miktarHatasi) = MiktarGirisKontrolu();

        (bool malzemeIzlemeMiktariHatasiVar, string malzemeIzlemeMiktariHatasi) = MalzemeIzlemeMiktariKontrolu(IslemYeri.ERPFisiIsle);

        (bool seriLotHatasiVar, string seriLotHatasi) = SeriLotKontrolu();

        (bool malzemeIzlemeNumarasiSecimiZorunluHatasiVar, string malzemeIzlemeNumarasiSecimiZorunluHatasi) = MalzemeIzlemeNumarasiSecimiZorunluluguKontrolu();

        (bool selnotiaStokYeriHatasiVar, string selnotiaStokYeriHatasi) = SELNOTIAStokYeriKontrolu(IslemYeri.ERPFisiIsle);

        (bool erpStokYeriHatasiVar, string erpStokYeriHatasi) = ERPStokYeriKontrolu();

        if (miktarHatasiVar)
        {
            hatalar.Add(miktarHatasi);
        }

        if (malzemeIzlemeMiktariHatasiVar)
        {
            hatalar.Add(malzemeIzlemeMiktariHatasi);
        }

        if (seriLotHatasiVar)
        {
            hatalar.Add(seriLotHatasi);
        }

        if (malzemeIzlemeNumarasiSecimiZorunluHatasiVar)
        {
            hatalar.Add(malzemeIzlemeNumarasiSecimiZorunluHatasi);
        }

        if (selnotiaStokYeriHatasiVar)
        {
            hatalar.Add(selnotiaStokYeriHatasi);
        }

        if (erpStokYeriHatasiVar)
        {
            hatalar.Add(erpStokYeriHatasi);
        }

        return hatalar;
    }

    /// <summary>
    /// Fiş silme işlemi için hataları alır
    /// </summary>
    public List<string> FisSilmeIslemiHatalariniAl()
    {
        List<string> hatalar = [];

        // The branches are exclusive, so a deletion reports at most one reason, with posted slips
        // taking priority over shipment-plan links and preparation slips.
        if (_malCikisFisi.ERPFisiIslendi)
        {
            hatalar.Add("Fiş işlendiği için silinemez.");
        }

        else if (_malCikisFisi.SevkiyatPlaniFisiId is > 0)
        {
            hatalar.Add("Fiş bir sevkiyat planına bağlı olduğu için silinemez.");
        }

        else if (_selnotia.MalCikisHazirlikFisiDb.MalCikisFisiIdIleBul(_malCikisFisi.Id).Any())
        {
            hatalar.Add($"'{_malCikisFisi.FisNo}' numaralı fiş hazırlık/yükleme aşamasında olduğu için geri alınamaz.");
        }

        return hatalar;
    }

    /// <summary>
    /// İşlem yeri SELNOTIAStokYeriKontrolu nesnesine dönüştürülmesini sağlar
    /// </summary>
    private SELNOTIAStokYeriKontrolTuru IslemYeriniSELNOTIAStokYeriKontrolTuruneDonustur(IslemYeri islemYeri)
    {
        // Saving maps to the WMS check type and posting to ERP; any other value throws, so a new
        // IslemYeri member must be added here before it is passed to the location checks.
        return islemYeri switch
        {
            IslemYeri.Kaydet => SELNOTIAStokYeriKontrolTuru.Kaydederken,
            IslemYeri.ERPFisiIsle => SELNOTIAStokYeriKontrolTuru.ERPFisiIslerken,
            _ => throw new InvalidOperationException($"{islemYeri} işlem yeri SELNOTIAStokYeriKontrolTuru nesnesine dönüştürülemiyor")
        };
    }

    /// <summary>
    /// Döviz türü farkı var mı
    /// </summary>
    private bool DovizTuruFarkiVarMi()
    {
        // An empty slip has no lines and therefore never reports a currency difference.
        foreach (MalCikisFisSatiri satir in _malCikisFisi.Satirlar) // satırlar bitene kadar dön
        {
            if (satir.DovizTuru != _malCikisFisi.DovizTuru)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Malzeme izleme miktarının kontrolünü gerçekleştirir
    /// </summary>
    private (bool hataVar, string hata) MalzemeIzlemeMiktariKontrolu(IslemYeri islemYeri)
    {
        // System parameters are fetched again by each check that needs them rather than being
        // shared across checks.
        SistemParametreleri sistemParametreleri = _selnotia.SistemParametreleriniAl(_malCikisFisi); // sistem parametrelerini alıyoruz

        SELNOTIAStokYeriKontrolTuru selnoTiaStokYeriKontrolTuru = IslemYeriniSELNOTIAStokYeriKontrolTuruneDonustur(islemYeri);

        for (int satirIndex = 0; satirIndex < _malCikisFisi.Satirlar.Count; satirIndex++) // satırlar bitene kadar dön
        {
            MalCikisFisSatiri satir = _malCikisFisi.Satirlar[satirIndex]; // satırı alıyoruz

            // A warehouse counts as requiring an SELNOTIA location only when the slip's check type
            // matches the current step, so the same line can need full tracking quantities on save
            // but not on posting, or the reverse.
            bool selnotiaStokYeriZorunlu = _malCikisFisi.SELNOTIAStokYeriKontrolTuru == selnoTiaStokYeriKontrolTuru &&
                sistemParametreleri.SELNOTIAStokYeriZorunluAmbarlar.Contains(satir.AmbarNo); // SELNOTIA stok yeri zorunlu mu

            // Only material lines are checked, and only when at least one of these reasons to
            // track applies; a line that has serial/lot records is always checked even if its
            // material is not tracked.
            if (satir.Tur == MalCikisFisSatiriTuru.Malzeme && // malzeme ise
                (sistemParametreleri.SELNOTIAIzlemeNumarasiSecimiZorunlulugu || // izleme numarası seçimi zorunlu olarak belirleninse
                selnotiaStokYeriZorunlu || // SELNOTIA stok yeri zorunlu mu
                satir.Izleme != MalzemeIzlemeTuru.IzlemeYapilmiyor || // izleme durumu edilmiyor değil mi
                satir.StokYeriTakibi || // stok yeri takibi var mı
                satir.SeriLotlar.Count != 0)) // seri lot satırları var mı
            {
                // The tolerance absorbs floating-point sums: records of 0.1, 0.2 and 0.7 add up to
                // about 0.9999999999999999, which still matches a line quantity of 1.
                double miktar = satir.SeriLotlar.Sum(x => x.Miktar);
                if (Math.Abs(miktar - satir.Miktar) > 0.000001)
                {
                    return (true,
                        $"'{satir.Kod}' kodlu malzemenin izleme bilgileri toplam miktarı ({miktar}) satır miktarına ({satir.Miktar}) eşit olmalıdır. " +
                        $"Satır İndeksi: {satirIndex}");
                }
            }
        }

        return (false, string.Empty);
    }

    /// <summary>
    /// Seri lot kontrolünü gerçekleştirir
    /// </summary>
    private (bool hataVar, string hata) SeriLotKontrolu()
    {
        for (int satirIndex = 0; satirIndex < _malCikisFisi.Satirlar.Count; satirIndex++) // satırlar bitene kadar dön
        {
            MalCikisFisSatiri satir = _malCikisFisi.Satirlar[satirIndex]; // satırı alıyoruz

            // Lines whose material is not tracked are skipped, so any unit or lot values on their
            // records are not validated here.
            if (satir.Tur == MalCikisFisSatiriTuru.Malzeme && // malzeme ise
                satir.Izleme != MalzemeIzlemeTuru.IzlemeYapilmiyor) // izleme durumu edilmiyor değil
            {
                for (int seriLotIndex = 0; seriLotIndex < satir.SeriLotlar.Count; seriLotIndex++) // seri lotlar bitene kadar dön
                {
                    MalCikisFisSatiriSeriLot seriLot = satir.SeriLotlar[seriLotIndex]; // seri lot satırını alıyoruz

                    // The unit is checked before the lot id, so a record with both a wrong unit
                    // and no lot reports only the unit error; the reported record number starts at
                    // 1 while the line index starts at 0.
                    if (satir.BirimId != seriLot.BirimId) // satır birimi ile seri lot birimi eşit değilse
                    {
                        return (true,
                            $"'{satir.Kod}' kodlu malzemenin {seriLotIndex + 1}. seri/lot kaydının birimi doğru değil. " +
                            $"Satır İndeksi: {satirIndex}");
                    }

                    if (seriLot.SeriLotId <= 0) // seri lot no 0 veya altında ise hata
                    {
                        return (true, $"'{satir.Kod}' kodlu malzeme için seri/lot numarası seçilmelidir. Satır İndeksi: {satirIndex}");
                    }
                }
            }
        }

        return (false, string.Empty);
    }

    /// <summary>
    /// Malzeme izleme numarası seçimi zorunluluğu kontrolünü gerçekleştirir
    /// </summary>
    private (bool hataVar, string hata) MalzemeIzlemeNumarasiSecimiZorunluluguKontrolu()
    {
        SistemParametreleri sistemParametreleri = _selnotia.SistemParametreleriniAl(_malCikisFisi); // sistem parametrelerini alıyoruz

        // With the parameter off, missing tracking numbers are never reported, however the lines
        // are set up.
        if (!sistemParametreleri.SELNOTIAIzlemeNumarasiSecimiZorunlulugu) // kullanıcı izleme numarası seçimi zorunlu değilse
        {
            return (false, string.Empty);
        }

        for (int satirIndex = 0; satirIndex < _malCikisFisi.Satirlar.Count; satirIndex++) // satırlar bitene kadar dön
        {
            MalCikisFisSatiri satir = _malCikisFisi.Satirlar[satirIndex]; // satırı alıyoruz

            // A material line without any serial/lot records passes, because Any returns false on
            // an empty list.
            if (satir.Tur == MalCikisFisSatiriTuru.Malzeme && // malzeme satırı ve
                satir.SeriLotlar.Any(x => string.IsNullOrEmpty(x.CikisIzlemeNumarasi))) // malzeme satırı içinde izleme numarası seçilmemiş bir satır varsa
            {
                return (true, $"'{satir.Kod}' kodlu malzeme için malzeme izleme numarası seçilmelidir. Satır İndeksi: {satirIndex}");
            }
        }

        return (false, string.Empty);
    }

    /// <summary>
    /// SELNOTIA stok yeri kontrolünü gerçekleştirir
    /// </summary>
    private (bool hataVar, string hata) SELNOTIAStokYeriKontrolu(IslemYeri islemYeri)
    {
        SELNOTIAStokYeriKontrolTuru selnoTiaStokYeriKontrolTuru = IslemYeriniSELNOTIAStokYeriKontrolTuruneDonustur(islemYeri);

        // A slip whose check type belongs to the other step is not checked for SELNOTIA locations at
        // all.
        if (_malCikisFisi.SELNOTIAStokYeriKontrolTuru != selnoTiaStokYeriKontrolTuru)
        {
            return (false, string.Empty);
        }

        SistemParametreleri sistemParametreleri = _selnotia.SistemParametreleriniAl(_malCikisFisi); // sistem parametrelerini alıyoruz
        // An empty warehouse list means no warehouse requires an SELNOTIA location.
        if (sistemParametreleri.SELNOTIAStokYeriZorunluAmbarlar.Count == 0)
        {
            return (false, string.Empty);
        }

        for (int satirIndex = 0; satirIndex < _malCikisFisi.Satirlar.Count; satirIndex++) // satırlar bitene kadar dön
        {
            MalCikisFisSatiri satir = _malCikisFisi.Satirlar[satirIndex]; // satırı alıyoruz

            // malzeme satırı ise ve ambar stok yeri zorunluysa ve stok yeri seçilmemiş ise
            if (satir.Tur == MalCikisFisSatiriTuru.Malzeme && sistemParametreleri.SELNOTIAStokYeriZorunluAmbarlar.Contains(satir.AmbarNo) &&
                satir.SeriLotlar.Any(x => x.SELNOTIAStokYeriId is null || x.SELNOTIAStokYeriId <= 0))
            {
                return (true, $"'{satir.Kod}' kodlu malzeme için SELNOTIA stok yeri seçilmelidir. Satır İndeksi: {satirIndex}");
            }
        }

        return (false, string.Empty);
    }

    /// <summary>
    /// ERP stok yeri kontrolünü gerçekleştirir
    /// </summary>
    private (bool hataVar, string hata) ERPStokYeriKontrolu()
    {
        for (int satirIndex = 0; satirIndex < _malCikisFisi.Satirlar.Count; satirIndex++) // satırlar bitene kadar dön
        {
            MalCikisFisSatiri satir = _malCikisFisi.Satirlar[satirIndex]; // satırı alıyoruz

            // The ERP location is required only for lines with location tracking, and a line
            // without records passes.
            if (satir.Tur == MalCikisFisSatiriTuru.Malzeme && // malzeme satırı ve
                satir.StokYeriTakibi && // stok yeri takibi var ve
                satir.SeriLotlar.Any(x => x.ERPStokYeriId <= 0))
            {
                return (true, $"'{satir.Kod}' kodlu malzeme için ERP stok yeri seçilmelidir. Satır İndeksi: {satirIndex}");
            }
        }

        return (false, string.Empty);
    }

    /// <summary>
    /// Varyant kontrolünü gerçekleştirir
    /// </summary>
    private (bool hataVar, string hata) VaryantKontrolu()
    {
        for (int satirIndex = 0; satirIndex < _malCikisFisi.Satirlar.Count; satirIndex++) // satırlar bitene kadar dön
        {
            MalCikisFisSatiri satir = _malCikisFisi.Satirlar[satirIndex]; // satırı alıyoruz

            if (satir.Tur == MalCikisFisSatiriTuru.Malzeme) // malzeme satırı ve
            {
                // A variant reference of 0 is rejected separately from null; id and code must be
                // both set or both empty.
                if (satir.VaryantId != null && satir.VaryantId == 0) // varyant referansı sıfır ise hata
                {
                    return (true, $"'{satir.Kod}' kodlu malzeme için varyant referansı 0 olmamalıdır. Satır İndeksi: {satirIndex}");
                }

                else if (satir.VaryantId != null && string.IsNullOrWhiteSpace(satir.VaryantKodu)) // varyant referansı var ama varyant kodu yoksa
                {
                    return (true, $"'{satir.Kod}' kodlu malzeme için varyant kodu bulunmuyor. Satır İndeksi: {satirIndex}");
                }

                else if (satir.VaryantId == null && !string.IsNullOrWhiteSpace(satir.VaryantKodu)) // varyant referansı yok ama varyant kodu varsa
                {
                    return (true, $"'{satir.Kod}' kodlu malzeme için varyant referansı bulunmuyor ama varyant kodu mevcut. " +
                        $"Satır İndeksi: {satirIndex}");
                }
            }
        }
        return (false, string.Empty);
    }

    /// <summary>
    /// Planlama miktarı limit kontrolünü gerçekleştirir
    /// </summary>
    private (bool hataVar, string hata) PlanlamaMiktariLimitKontrolu()
    {
        // The planning-quantity limits apply only to output slips; other slip kinds skip this
        // check.
        if (_malCikisFisi.Islem != MalCikisFisiIslem.Planlama)
        {
            return (false, string.Empty);
        }

        KullaniciParametreleri kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(_kullaniciId);

        foreach (MalCikisFisSatiri satir in _malCikisFisi.Satirlar) // satırlar bitene kadar dön, satırları alıyoruz
        {
            // Lines with no order quantity have nothing to compare with and are skipped.
            if (satir.SiparisMiktari == 0)
            {
                continue;
            }

            // Each flag forbids one direction, and both may be on at once, which makes the
            // planning quantity equal to the order quantity.
            if (kullaniciParametreleri.MalCikisFisiSiparisMiktarindanAzPlanlamaMiktariGirisineIzinVerme && satir.PlanlamaMiktari < satir.SiparisMiktari)
            {
                return (true, $"'{satir.Kod}' kodlu malzeme için planlama miktarı sipariş miktarının altındadır.");
            }

            if (kullaniciParametreleri.MalCikisFisiSiparisMiktarindanFazlaPlanlamaMiktariGirisineIzinVerme && satir.PlanlamaMiktari > satir.SiparisMiktari)
            {
                return (true, $"'{satir.Kod}' kodlu malzeme için planlama miktarı sipariş miktarının üstündedir.");
            }
        }

        return (false, string.Empty);
    }

    /// <summary>
    /// Miktar limit kontrolünü gerçekleştirir
    /// </summary>
    private (bool hataVar, string hata) MiktarLimitKontrolu()
    {
        // The quantity limits apply only to planning slips, comparing the entered quantity with
        // the planning quantity.
        if (_malCikisFisi.Islem != MalCikisFisiIslem.Kontrol)
        {
            return (false, string.Empty);
        }

        KullaniciParametreleri kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(_kullaniciId);

        foreach (MalCikisFisSatiri satir in _malCikisFisi.Satirlar) // satırlar bitene kadar dön, satırları alıyoruz
        {
            // Lines with a planning quantity of 0 are skipped, so they may take any quantity.
            if (satir.PlanlamaMiktari == 0)
            {
                continue;
            }

            if (kullaniciParametreleri.MalCikisFisiPlanlamaMiktarindanAzMiktarGirisineIzinVerme && satir.Miktar < satir.PlanlamaMiktari)
            {
                return (true, $"'{satir.Kod}' kodlu malzeme için miktar planlama miktarının altındadır.");
            }

            if (kullaniciParametreleri.MalCikisFisiPlanlamaMiktarindanFazlaMiktarGirisineIzinVerme && satir.Miktar > satir.PlanlamaMiktari)
            {
                return (true, $"'{satir.Kod}' kodlu malzeme için miktar planlama miktarının üstündedir.");
            }
        }

        return (false, string.Empty);
    }

    /// <summary>
    /// Miktar giriş kontrolü yapar
    /// </summary>
    private (bool hataVar, string hata) MiktarGirisKontrolu()
    {
        // One line with a positive quantity is enough to pass; an empty slip or one with only zero
        // or negative quantities fails.
        foreach (MalCikisFisSatiri satir in _malCikisFisi.Satirlar) // satırlar bitene kadar dön
        {
            if (satir.Miktar > 0) // miktarı 0 veya altında değilse işlem geçerli
            {
                return (false, string.Empty);
            }
        }

        return (true, "Miktar girişi olan malzeme bulunamadı");
    }

    /// <summary>
    /// Sıra no ile ilgili hatayı alır
    /// </summary>
    private (bool hataVar, string hata) SiraNoHataKontrolu()
    {
        (bool hataVar, string hata) = SiraNoKontrolu.SiraNoKontrolEt(_malCikisFisi.Satirlar, x => x.SiraNo);
        // The shared line-number check's message is kept and prefixed with this slip's number.
        if (hataVar)
        {
            return (true, _malCikisFisi.FisNo + " numaralı mal çıkış fişinde satır numarası hatası bulunmaktadır: " +
                hata);
        }

        return (false, string.Empty);
    }

    /// <summary>
    /// İşlem yeri
    /// </summary>
    private enum IslemYeri
    {
        /// <summary>
        /// Kaydet işlemi
        /// </summary>
        Kaydet = 0,

        /// <summary>
        /// ERP fişi işle işlemi
        /// </summary>
        ERPFisiIsle = 1
    }

    /// <summary>
    /// Malzeme izleme hareketi kontrolünü gerçekleştirir
    /// </summary>
    private (bool hataVar, string hata) MalzemeIzlemeHareketiKontrolu()
    {
        // Runs only on save. Every record, on any line type, needs a tracking movement; the
        // reported number starts at 1.
        for (int satirIndex = 0; satirIndex < _malCikisFisi.Satirlar.Count; satirIndex++) // satırlar bitene kadar dön
        {
            MalCikisFisSatiri satir = _malCikisFisi.Satirlar[satirIndex];
            for (int seriLotIndex = 0; seriLotIndex < satir.SeriLotlar.Count; seriLotIndex++)
            {
                if (satir.SeriLotlar[seriLotIndex].MalzemeIzlemeHareketi is null)
                {
                    return (true,
                        $"'{satir.Kod}' kodlu malzeme için izleme hareketi bilgisi bulunamadı. Satır İndeksi: {satirIndex}, İzleme Satırı: {seriLotIndex + 1}");
                }
            }
        }

        return (false, string.Empty);
    }
}
