/*
 * Validates a sales return slip before it is saved, processed into the ERP or deleted, and returns
 * error messages instead of throwing. Each public method builds a list of (hasError, message)
 * tuples, one per check, and keeps only the messages whose flag is set. Each private check walks
 * the slip's lines and returns at the first offending line or record, so a check contributes at
 * most one message. Checks read the slip, plus system or user parameters fetched through the unit
 * of work. The operation being validated is mapped to a stock location control type and compared
 * with the slip's own setting, so the stock location and tracking quantity checks are tied to
 * either saving or ERP processing.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Validators;

public class SatisIadeFisiValidator
{
    /// <summary>
    /// Tells the shared checks which operation they serve. It is converted to
    /// SELNOTIAStokYeriKontrolTuru, so the SELNOTIA stock location rules apply only when the slip's
    /// control type names the same operation.
    /// </summary>
    private enum IslemYeri
    {
        Kaydet,
        ERPFisiIsle
    }
    
    private readonly SatisIadeFisi _satisIadeFisi;
    private readonly SELNOTIAUnitOfWork _selnotia;
    /// <summary>
    /// Used only to load user parameters for the quantity limit check.
    /// </summary>
    private readonly int _kullaniciId;

    public SatisIadeFisiValidator(SELNOTIAUnitOfWork selnotia, SatisIadeFisi satisIadeFisi, int kullaniciId)
    {
        _selnotia = selnotia;
        _satisIadeFisi = satisIadeFisi;
        _kullaniciId = kullaniciId;
    }
    
    /// <summary>
    /// Runs the ten save checks in a fixed order, and messages come back in that order. The
    /// currency check yields a bool, so it is turned into a tuple here to fit the list.
    /// </summary>
    public List<string> KayitIslemiHatalariniAl()
    {
        var hatalar = new List<string>();
        
        // The collection initializer calls every check while the list is built, so all checks run
        // even after one has failed.
        var tumKontroller = new List<(bool kontrolHatasiVarMi, string kontrolHataMesaji)>
        {
            DovizTuruFarkiVarMi()
                ? (true, "Satırlarda bulunan döviz türü ile fiş döviz türü aynı olmalıdır")
                : (false, string.Empty),
            VaryantKontrolu(),
            MalzemeIzlemeMiktariKontrolu(IslemYeri.Kaydet),
            SeriLotKontrolu(),
            MalzemeIzlemeHareketiKontrolu(),
            MalzemeIzlemeNumarasiSecimiZorunluluguKontrolu(),
            SELNOTIAStokYeriKontrolu(IslemYeri.Kaydet),
            ERPStokYeriKontrolu(),
            MiktarLimitKontrolu(),
            SiraNoHataKontrolu()
        };
        
        // An empty result means no check failed and the save may proceed.
        foreach (var kontrol in tumKontroller)
        {
            if (kontrol.kontrolHatasiVarMi)
            {
                hatalar.Add(kontrol.kontrolHataMesaji);
            }
        }
        
        return hatalar;
    }
    
    /// <summary>
    /// ERP processing adds the positive quantity check and uses the ERP variants of the tracking
    /// quantity and SELNOTIA location checks. It leaves out the currency, variant, tracking
    /// movement, quantity limit and line number checks.
    /// </summary>
    public List<string> FisIsleIslemiHatalariniAl()
    {
        var hatalar = new List<string>();

        var tumKontroller = new List<(bool kontrolHatasiVarMi, string kontrolHataMesaji)>
        {
            MiktarGirisKontrolu(),
            MalzemeIzlemeMiktariKontrolu(IslemYeri.ERPFisiIsle),
            SeriLotKontrolu(),
            MalzemeIzlemeNumarasiSecimiZorunluluguKontrolu(),
            SELNOTIAStokYeriKontrolu(IslemYeri.ERPFisiIsle),
            ERPStokYeriKontrolu()
        };
        
        foreach (var kontrol in tumKontroller)
        {
            if (kontrol.kontrolHatasiVarMi)
            {
                hatalar.Add(kontrol.kontrolHataMesaji);
            }
        }
        
        return hatalar;
    }
    
    /// <summary>
    /// Deletion is blocked only once the slip has been processed into the ERP.
    /// </summary>
    public List<string> FisSilmeIslemiHatalariniAl()
    {
        var hatalar = new List<string>();
        
        var tumKontroller = new List<(bool kontrolHatasiVarMi, string kontrolHataMesaji)>
        {
            _satisIadeFisi.ERPFisiIslendi 
                ? (true, "Fiş işlendiği için silinemez.") 
                : (false, string.Empty)
        };
        
        foreach (var kontrol in tumKontroller)
        {
            if (kontrol.kontrolHatasiVarMi)
            {
                hatalar.Add(kontrol.kontrolHataMesaji);
            }
        }
        
        return hatalar;
    }

    /// <summary>
    /// The default arm is reached only by a value outside the two declared members, for example an
    /// integer cast to IslemYeri.
    /// </summary>
    private SELNOTIAStokYeriKontrolTuru IslemYeriniSELNOTIAStokYeriKontrolTuruneDonustur(IslemYeri islemYeri)
    {
        return islemYeri switch
        {
            IslemYeri.Kaydet => SELNOTIAStokYeriKontrolTuru.Kaydederken,
            IslemYeri.ERPFisiIsle => SELNOTIAStokYeriKontrolTuru.ERPFisiIslerken,
            _ => throw new InvalidOperationException($"{islemYeri} işlem yeri SELNOTIAStokYeriKontrolTuru nesnesine dönüştürülemiyor")
        };
    }
    
    /// <summary>
    /// Returns true at the first line whose currency differs from the slip's. A slip with no lines
    /// returns false.
    /// </summary>
    private bool DovizTuruFarkiVarMi()
    {
        foreach (var satir in _satisIadeFisi.Satirlar)
        {
            if (satir.DovizTuru != _satisIadeFisi.DovizTuru)
            {
                return true;
            }
        }
        
        return false;
    }
    
    private (bool kontrolHatasiVarMi, string kontrolHataMesaji) MalzemeIzlemeMiktariKontrolu(IslemYeri islemYeri)
    {
        // Parameters are fetched for this slip on every call, and several checks fetch them again
        // independently.
        var sistemParametreleri = _selnotia.SistemParametreleriniAl(_satisIadeFisi);
        
        var selnotiaStokYeriKontrolTuru = IslemYeriniSELNOTIAStokYeriKontrolTuruneDonustur(islemYeri);
        
        for (int i = 0; i < _satisIadeFisi.Satirlar.Count; i++)
        {
            var satir = _satisIadeFisi.Satirlar[i];

            // True only when the slip's control type matches this operation and the line's
            // warehouse is in the mandatory list.
            var zorunluStokYeri = _satisIadeFisi.SELNOTIAStokYeriKontrolTuru == selnotiaStokYeriKontrolTuru && 
                                  sistemParametreleri.SELNOTIAStokYeriZorunluAmbarlar.Contains(satir.AmbarNo);
            
            // Lines that are not material lines are always skipped. A material line is also
            // skipped when nothing asks for tracking data: no mandatory tracking number selection,
            // no mandatory SELNOTIA stock location for this warehouse in this operation, not tracked,
            // no stock location tracking and no serial/lot records. Any one of these conditions
            // makes the sum check below apply.
            if (satir.Tur != SatisIadeFisSatiriTuru.Malzeme || (!sistemParametreleri.SELNOTIAIzlemeNumarasiSecimiZorunlulugu && !zorunluStokYeri && satir.Izleme == MalzemeIzlemeTuru.IzlemeYapilmiyor && !satir.StokYeriTakibi && satir.SeriLotlar.Count == 0))
                continue;

            // Lines without serial/lot records sum to 0. A line that needs tracking, has no
            // records and has a nonzero quantity therefore fails.
            var toplamIzlemeMiktari = satir.SeriLotlar.Sum(x => x.Miktar);

            // The tolerance absorbs floating point rounding. For a line of 10, records of 4 and 6
            // pass. Records of 4 and 5 differ by 1 and fail, and the message reports 9, 10 and the
            // zero-based line index.
            if (Math.Abs(toplamIzlemeMiktari - satir.Miktar) > 0.000001)
            {
                return (true, $"'{satir.Kod}' kodlu malzemenin izleme bilgileri toplam miktarı ({toplamIzlemeMiktari}) satır miktarına ({satir.Miktar}) eşit olmalıdır. Satır İndeksi: {i}");
            }
        }

        return (false, string.Empty);
    }
    
    /// <summary>
    /// Only tracked material lines are checked. For each record the unit must match the line's
    /// unit, and then the serial/lot id must be positive. The unit is tested first, so a record
    /// with both faults reports the unit.
    /// </summary>
    private (bool kontrolHatasiVarMi, string kontrolHataMesaji) SeriLotKontrolu()
    {
        for (int i = 0; i < _satisIadeFisi.Satirlar.Count; i++)
        {
            var satir = _satisIadeFisi.Satirlar[i];
            
            if (satir.Tur == SatisIadeFisSatiriTuru.Malzeme && satir.Izleme != MalzemeIzlemeTuru.IzlemeYapilmiyor)
            {
                for (int j = 0; j < satir.SeriLotlar.Count; j++)
                {
                    var seriLot = satir.SeriLotlar[j];
                    
                    if (satir.BirimId != seriLot.BirimId)
                    {
                        // The record number is one-based (j + 1), while the line index is
                        // zero-based.
                        return (true, $"'{satir.Kod}' kodlu malzemenin {j + 1}. seri/lot kaydının birimi doğru değil. Satır İndeksi: {i}");
                    }
                    
                    if (seriLot.SeriLotId <= 0)
                    {
                        return (true, $"'{satir.Kod}' kodlu malzeme için seri/lot numarası seçilmelidir. Satır İndeksi: {i}");
                    }
                }
            }
        }

        return (false, string.Empty);
    }

    /// <summary>
    /// Does nothing unless the system parameter makes the tracking number mandatory. A material
    /// line fails if any of its records has a null or empty entry tracking number. A line with no
    /// records passes here.
    /// </summary>
    private (bool kontrolHatasiVarMi, string kontrolHataMesaji) MalzemeIzlemeNumarasiSecimiZorunluluguKontrolu()
    {
        var sistemParametreleri = _selnotia.SistemParametreleriniAl(_satisIadeFisi);

        if (!sistemParametreleri.SELNOTIAIzlemeNumarasiSecimiZorunlulugu)
        {
            return (false, string.Empty);
        }
        
        for (int i = 0; i < _satisIadeFisi.Satirlar.Count; i++)
        {
            var satir = _satisIadeFisi.Satirlar[i];
            
            if (satir.Tur == SatisIadeFisSatiriTuru.Malzeme)
            {
                var izlemeNumaralariNull = satir.SeriLotlar.Any(x => string.IsNullOrEmpty(x.GirisIzlemeNumarasi));

                if (izlemeNumaralariNull)
                {
                    // Bir izleme satırında izleme numarası girilmiş fakat diğer satırlarda izleme numarası boş ise kayıt işlemine veya sevk işlemine izin verme
                    return (true, $"'{satir.Kod}" + "' kodlu malzeme için giriş izleme numarası seçilmelidir.");
                }
            }
        }
        
        return (false, string.Empty);
    }
    
    private (bool kontrolHatasiVarMi, string kontrolHataMesaji) SELNOTIAStokYeriKontrolu(IslemYeri islemYeri)
    {
        // Zorunlu ambarlarda tüm malzemeler için SELNOTIA stok yeri seçimi zorunluluğu işlemi buradan kontrol ediyoruz.

        var selnotiaStokYeriKontrolTuru = IslemYeriniSELNOTIAStokYeriKontrolTuruneDonustur(islemYeri);

        // When the slip's control type belongs to the other operation, the mandatory location rule
        // does not apply to this call.
        if (_satisIadeFisi.SELNOTIAStokYeriKontrolTuru != selnotiaStokYeriKontrolTuru)
        {
            return (false, string.Empty);
        }
        
        var sistemParametreleri = _selnotia.SistemParametreleriniAl(_satisIadeFisi);

        // With no mandatory warehouses, no line can need a SELNOTIA location.
        if (sistemParametreleri.SELNOTIAStokYeriZorunluAmbarlar.Count == 0)
        {
            return (false, string.Empty);
        }
        
        for (int i = 0; i < _satisIadeFisi.Satirlar.Count; i++)
        {
            var satir = _satisIadeFisi.Satirlar[i];
            
            if (satir.Tur == SatisIadeFisSatiriTuru.Malzeme && sistemParametreleri.SELNOTIAStokYeriZorunluAmbarlar.Contains(satir.AmbarNo))
            {
                // The null-or-non-positive pattern treats a missing id the same as 0 or a negative
                // id. A line with no records passes here and is left to the tracking quantity
                // check.
                var stokYeriSELNOTIAIdNull = satir.SeriLotlar.Any(x => x.SELNOTIAStokYeriId is null or <= 0);

                if (stokYeriSELNOTIAIdNull)
                {
                    return (true, $"'{satir.Kod}" + "' kodlu malzeme için SELNOTIA stok yeri seçilmelidir. Satır İndeksi: " + i);
                }
            }
        }
        
        return (false, string.Empty);
    }
    
    /// <summary>
    /// Applies to material lines with stock location tracking in both operations. Any record whose
    /// ERP location id is 0 or negative fails.
    /// </summary>
    private (bool kontrolHatasiVarMi, string kontrolHataMesaji) ERPStokYeriKontrolu()
    {
        for (int i = 0; i < _satisIadeFisi.Satirlar.Count; i++)
        {
            var satir = _satisIadeFisi.Satirlar[i];
            
            if (satir.Tur == SatisIadeFisSatiriTuru.Malzeme && satir.StokYeriTakibi)
            {
                var stokYeriIdNull = satir.SeriLotlar.Any(x => x.ERPStokYeriId <= 0);

                if (stokYeriIdNull)
                {
                    return (true, $"'{satir.Kod}" + "' kodlu malzeme için ERP stok yeri seçilmelidir.");
                }
            }
        }

        return (false, string.Empty);
    }

    /// <summary>
    /// Applies to every line type. A line passes when it has neither a variant id nor a code, or
    /// when it has an id other than 0 together with a non-blank code. An id of 0, an id without a
    /// code, or a code without an id each fail.
    /// </summary>
    private (bool kontrolHatasiVarMi, string kontrolHataMesaji) VaryantKontrolu()
    {
        for (var i = 0; i < _satisIadeFisi.Satirlar.Count; i++)
        {
            var satir = _satisIadeFisi.Satirlar[i];

            if (satir.VaryantId != null)
            {
                if (satir.VaryantId == 0)
                {
                    // 0 ise hata veriyoruz.
                    return (true, $"'{satir.Kod}" + "' kodlu malzeme için varyant referansı 0 olmamalıdır");
                }

                if (string.IsNullOrWhiteSpace(satir.VaryantKodu))
                {
                    // Varyant referansı var ama kodu yok ise hata veriyoruz. Null da olmamalı aynı zamanda
                    return (true, $"'{satir.Kod}" + "' kodlu malzeme için varyant kodu bulunmuyor");
                }
            }
            else if (!string.IsNullOrWhiteSpace(satir.VaryantKodu))
            {
                // Varyant referansı yok ama kodu var ise. Bulunması gerekirdi.
                return (true, $"'{satir.Kod}" + "' kodlu malzeme için varyant referansı bulunmuyor ama varyant kodu mevcut");
            }
        }

        return (false, string.Empty);
    }
    
    /// <summary>
    /// Runs only when the slip's operation is Kontrol, and the user's parameters decide the
    /// direction. Lines with a planned quantity of 0 are skipped. With a planned 10, an entry of 8
    /// fails if smaller entries are disallowed, and 12 fails if larger ones are. With both flags
    /// on, only exactly 10 passes.
    /// </summary>
    private (bool kontrolHatasiVarMi, string kontrolHataMesaji) MiktarLimitKontrolu()
    {
        // Sadece satış iadesi fişi olanlarda bu kontrol geçerli
        
        if (_satisIadeFisi.Islem != SatisIadeFisiIslem.Kontrol)
        {
            return (false, string.Empty);
        }

        var kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(_kullaniciId);

        foreach (var satisIadeFisSatiri in _satisIadeFisi.Satirlar)
        {
            if (satisIadeFisSatiri.PlanlamaMiktari == 0)
            {
                continue;
            }
            
            // Az girilsin mi?
            
            if (kullaniciParametreleri.SatisIadeFisiPlanlamaMiktarindanAzMiktarGirisineIzinVerme && 
                satisIadeFisSatiri.Miktar < satisIadeFisSatiri.PlanlamaMiktari)
            {
                return (true, $"'{satisIadeFisSatiri.Kod}" + "' kodlu malzeme için miktar planlama miktarının altındadır.");
            }

            // Fazla girilsin mi?
            
            if (kullaniciParametreleri.SatisIadeFisiPlanlamaMiktarindanFazlaMiktarGirisineIzinVerme && 
                satisIadeFisSatiri.Miktar > satisIadeFisSatiri.PlanlamaMiktari)
            {
                return (true, $"'{satisIadeFisSatiri.Kod}" + "' kodlu malzeme için miktar planlama miktarının üstündedir.");
            }
        }

        return (false, string.Empty);
    }
    
    /// <summary>
    /// Passes as soon as one line has a positive quantity. A slip with no lines, or only zero or
    /// negative quantities, fails.
    /// </summary>
    private (bool kontrolHatasiVarMi, string kontrolHataMesaji) MiktarGirisKontrolu()
    {
        foreach (var satir in _satisIadeFisi.Satirlar)
        {
            if (satir.Miktar > 0)
            {
                return (false, string.Empty);
            }
        }

        return (true, "Miktar girişi olmadan fiş işlenemez");
    }

    /// <summary>
    /// Line numbering rules are delegated to SiraNoKontrolu, using SiraNo as the key. Its
    /// description is prefixed with the slip number.
    /// </summary>
    private (bool kontrolHatasiVarMi, string kontrolHataMesaji) SiraNoHataKontrolu()
    {
        var kontrolSonucu = SiraNoKontrolu.SiraNoKontrolEt(_satisIadeFisi.Satirlar, x => x.SiraNo);

        if (kontrolSonucu.hataVar)
        {
            return (true, $"{_satisIadeFisi.FisNo} numaralı satış iade fişinde satır numarası hatası bulunmaktadır: " + kontrolSonucu.hataAciklama);
        }

        return (false, string.Empty);
    }

    /// <summary>
    /// Every serial/lot record, on any line type, must carry a tracking movement. The record is
    /// reported one-based and the line zero-based.
    /// </summary>
    private (bool kontrolHatasiVarMi, string kontrolHataMesaji) MalzemeIzlemeHareketiKontrolu()
    {
        for (var i = 0; i < _satisIadeFisi.Satirlar.Count; i++)
        {
            var satisIadeFisSatiri = _satisIadeFisi.Satirlar[i];

            for (var j = 0; j < satisIadeFisSatiri.SeriLotlar.Count; j++)
            {
                if (satisIadeFisSatiri.SeriLotlar[j].MalzemeIzlemeHareketi == null)
                {
                    return (true, $"'{satisIadeFisSatiri.Kod}' kodlu malzeme için izleme hareketi bilgisi bulunamadı. Satır İndeksi: {i}, İzleme Satırı: {j + 1}");
                }
            }
        }

        return (false, string.Empty);
    }
}
