/*
 * Checks a goods-receipt slip before it is saved or processed into the ERP, and returns the
 * problems found as a list of messages, where an empty list means valid. Each public method runs
 * its own set of private checks. Each check returns a `(bool, string)` pair for the first
 * offending line, and the public method adds the messages in a fixed order. The checks read system
 * parameters through `_selnotia.SistemParametreleriniAl(_malKabulFisi)` and user parameters for
 * `_kullaniciId`. The private `IslemYeri` enum is mapped to `SELNOTIAStokYeriKontrolTuru` so that
 * checks on SELNOTIA stock locations apply only when the slip's configured control type matches
 * the current operation. The save path adds checks on currency, variants, planning and quantity
 * limits, tracking movements and line numbering. The ERP path adds a check that some quantity was
 * entered.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;

namespace SOLRETOR.SELNOTIA.Infrastructure.Validators;

using ApplicationCore.Models;

public class MalKabulFisiValidator
{
    private readonly MalKabulFisi _malKabulFisi;
    private readonly SELNOTIAUnitOfWork _selnotia;
    private readonly int _kullaniciId;

    public MalKabulFisiValidator(SELNOTIAUnitOfWork selnotia, MalKabulFisi malKabulFisi, int kullaniciId)
    {
        _selnotia = selnotia;
        _malKabulFisi = malKabulFisi;
        _kullaniciId = kullaniciId;
    }
    
    /// <summary>
    /// Names the operation being validated, so that shared checks can tell save from ERP
    /// processing.
    /// </summary>
    private enum IslemYeri
    {
        Kaydet,
        ERPFisiIsle,
    }
    
    /// <summary>
    /// Each `IslemYeri` value has exactly one matching control type. Any other value, such as an
    /// integer cast to the enum, throws `InvalidOperationException`.
    /// </summary>
    private SELNOTIAStokYeriKontrolTuru IslemYeriniSELNOTIAStokYeriKontrolTuruneDonustur(IslemYeri islemYeri)
    {
        switch (islemYeri)
        {
            case IslemYeri.Kaydet:
                return SELNOTIAStokYeriKontrolTuru.Kaydederken;
            case IslemYeri.ERPFisiIsle:
                return SELNOTIAStokYeriKontrolTuru.ERPFisiIslerken;
            default:
                throw new InvalidOperationException($"{islemYeri} işlem yeri SELNOTIAStokYeriKontrolTuru nesnesine dönüştürülemiyor");
        }
    }
    
    /// <summary>
    /// The currency check is evaluated first, so its message always leads the list. All other
    /// checks are computed before any of their messages are added.
    /// </summary>
    public List<string> KayitIslemiHatalariniAl()
    {
        var hatalar = new List<string>();

        if (DovizTuruFarkiVarMi())
        {
            hatalar.Add("Satırlarda bulunan döviz türü ile fiş döviz türü aynı olmalıdır");
        }
        
        var (varyantKontroluHatasi, varyantKontrolMesaj) = VaryantKontrolu();
        var (malzemeIzlemeMiktariKontrolHata, malzemeIzlemeMiktariKontrolMesaj) = MalzemeIzlemeMiktariKontrolu(IslemYeri.Kaydet);
        var (seriLotKontrolHata, seriLotKontrolMesaj) = SeriLotKontrolu();
        var (malzemeIzlemeHareketiKontrolHata, malzemeIzlemeHareketiKontrolMesaj) = MalzemeIzlemeHareketiKontrolu();
        var (malzemeIzlemeNumarasiSecimiZorunluluguKontrolHata, malzemeIzlemeNumarasiSecimiZorunluluguKontrolMesaj) = MalzemeIzlemeNumarasiSecimiZorunluluguKontrolu();
        var (SELNOTIAStokYeriKontrolHata, SELNOTIAStokYeriKontrolMesaj) = SELNOTIAStokYeriKontrolu(IslemYeri.Kaydet);
        var (ERPStokYeriKontrolHata, ERPStokYeriKontrolMesaj) = ERPStokYeriKontrolu();
        var (planlamaMiktariLimitHata, planlamaMiktariLimitMesaj) = PlanlamaMiktariLimitKontrolu();
        var (miktarLimitHata, miktarLimitMesaj) = MiktarLimitKontrolu();
        var (siraNoHata, siraNoMesaj) = SiraNoHataKontrolu();

        if (varyantKontroluHatasi)
        {
            hatalar.Add(varyantKontrolMesaj);
        }

        if (malzemeIzlemeMiktariKontrolHata)
        {
            hatalar.Add(malzemeIzlemeMiktariKontrolMesaj);
        }
        
        if (seriLotKontrolHata)
        {
            hatalar.Add(seriLotKontrolMesaj);
        }
        
        if (malzemeIzlemeHareketiKontrolHata)
        {
            hatalar.Add(malzemeIzlemeHareketiKontrolMesaj);
        }
        
        if (malzemeIzlemeNumarasiSecimiZorunluluguKontrolHata)
        {
            hatalar.Add(malzemeIzlemeNumarasiSecimiZorunluluguKontrolMesaj);
        }
      
        if (SELNOTIAStokYeriKontrolHata)
        {
            hatalar.Add(SELNOTIAStokYeriKontrolMesaj);
        }
        
        if (ERPStokYeriKontrolHata)
        {
            hatalar.Add(ERPStokYeriKontrolMesaj);
        }

        if (planlamaMiktariLimitHata)
        {
            hatalar.Add(planlamaMiktariLimitMesaj);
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
    
    /// <summary>
    /// The ERP path skips the currency, variant, planning/quantity limit, tracking-movement and
    /// line-number checks, and adds the quantity-entry check instead.
    /// </summary>
    public List<string> FisIsleIslemiHatalariniAl()
    {
        var hatalar = new List<string>();

        var (miktarGirisHata, miktarGirisMesaj) = MiktarGirisKontrolu();
        var (malzemeIzlemeMiktariKontrolHata, malzemeIzlemeMiktariKontrolMesaj) = MalzemeIzlemeMiktariKontrolu(IslemYeri.ERPFisiIsle);
        var (seriLotKontrolHata, seriLotKontrolMesaj) = SeriLotKontrolu();
        var (malzemeIzlemeNumarasiSecimiZorunluluguKontrolHata, malzemeIzlemeNumarasiSecimiZorunluluguKontrolMesaj) = MalzemeIzlemeNumarasiSecimiZorunluluguKontrolu();
        var (SELNOTIAStokYeriKontrolHata, SELNOTIAStokYeriKontrolMesaj) = SELNOTIAStokYeriKontrolu(IslemYeri.ERPFisiIsle);
        var (ERPStokYeriKontrolHata, ERPStokYeriKontrolMesaj) = ERPStokYeriKontrolu();

        if (miktarGirisHata)
        {
            hatalar.Add(miktarGirisMesaj);
        }
        
        if (malzemeIzlemeMiktariKontrolHata)
        {
            hatalar.Add(malzemeIzlemeMiktariKontrolMesaj);
        }

        if (seriLotKontrolHata)
        {
            hatalar.Add(seriLotKontrolMesaj);
        }
        
        if (malzemeIzlemeNumarasiSecimiZorunluluguKontrolHata)
        {
            hatalar.Add(malzemeIzlemeNumarasiSecimiZorunluluguKontrolMesaj);
        }
        
        if (SELNOTIAStokYeriKontrolHata)
        {
            hatalar.Add(SELNOTIAStokYeriKontrolMesaj);
        }
        
        if (ERPStokYeriKontrolHata)
        {
            hatalar.Add(ERPStokYeriKontrolMesaj);
        }
        
        return hatalar;
    }

    /// <summary>
    /// Compares each line's currency with the slip's currency and returns true on the first
    /// mismatch. An empty slip has no mismatch.
    /// </summary>
    private bool DovizTuruFarkiVarMi()
    {
        foreach (var satir in _malKabulFisi.Satirlar)
        {
            if (satir.DovizTuru != _malKabulFisi.DovizTuru)
            {
                return true;
            }
        }
        
        return false;
    }
    
    /// <summary>
    /// Requires the serial/lot quantities of each material line to add up to the line quantity,
    /// whenever that line has any tracking, location or mandatory-selection requirement.
    /// </summary>
    private (bool, string) MalzemeIzlemeMiktariKontrolu(IslemYeri islemYeri)
    {
        var sistemParametreleri = _selnotia.SistemParametreleriniAl(_malKabulFisi);
        var selnotiaStokYeriKontrolTuru = IslemYeriniSELNOTIAStokYeriKontrolTuruneDonustur(islemYeri);
        
        for (var satirIndeksi = 0; satirIndeksi < _malKabulFisi.Satirlar.Count; satirIndeksi++)
        {
            var satir = _malKabulFisi.Satirlar[satirIndeksi];

            // SELNOTIA location control counts only if the slip's control type matches this
            // operation and the line's warehouse is in the mandatory list.
            var stokKontroluSELNOTIAYerindenMi = _malKabulFisi.SELNOTIAStokYeriKontrolTuru == selnotiaStokYeriKontrolTuru;
            var ambardaZorunluMu = sistemParametreleri.SELNOTIAStokYeriZorunluAmbarlar.Contains(satir.AmbarNo);
            var selnotiaKontroluZorunluMu = stokKontroluSELNOTIAYerindenMi && ambardaZorunluMu;
            
            //İzleme & seri/lot & stok yeri olmayan satırlarda izleme miktarı kontrolü yapmaya gerek yok
            var satirIzlemeKontrolTakibiYok = satir.Tur != MalKabulFisSatiriTuru.Malzeme ||
                                              (sistemParametreleri.SELNOTIAIzlemeNumarasiSecimiZorunlulugu == false &&
                                              selnotiaKontroluZorunluMu == false &&
                                              satir.Izleme == MalzemeIzlemeTuru.IzlemeYapilmiyor && 
                                              satir.StokYeriTakibi == false && 
                                              satir.SeriLotlar.Count == 0);
            
            if (satirIzlemeKontrolTakibiYok)
            {
                continue;
            }
            
            // A line with `StokYeriTakibi` set but no serial/lot entries sums to 0. It therefore
            // fails unless its own quantity is also 0.
            var toplamMiktar = satir.SeriLotlar.Sum(x => x.Miktar);
            // The tolerance allows for floating-point rounding in the sum. For example, a line of
            // 10 with entries 4 and 6 passes, while entries 4 and 5.5 give 9.5 and fail.
            var izlemeMiktarlarindaSorunVar = Math.Abs(toplamMiktar - satir.Miktar) > 0.000001;
            
            
            if (izlemeMiktarlarindaSorunVar)
            {
                return (true, $"'{satir.Kod}' kodlu malzemenin izleme bilgileri toplam miktarı ({toplamMiktar}) satır miktarına ({satir.Miktar}) eşit olmalıdır. Satır İndeksi: {satirIndeksi}");
            }
        }

        return (false, string.Empty);
    }
    
    /// <summary>
    /// Applies only to tracked material lines. Each serial/lot entry must use the line's unit and
    /// have a positive `SeriLotId`. The message counts entries from 1 and line indexes from 0.
    /// </summary>
    private (bool, string) SeriLotKontrolu()
    {
        for (var satirIndeksi = 0; satirIndeksi < _malKabulFisi.Satirlar.Count; satirIndeksi++)
        {
            var satir = _malKabulFisi.Satirlar[satirIndeksi];
            
            if(satir.Tur != MalKabulFisSatiriTuru.Malzeme || satir.Izleme == MalzemeIzlemeTuru.IzlemeYapilmiyor)
            {
                continue;
            }
            
            for (var seriLotIndeksi = 0; seriLotIndeksi < satir.SeriLotlar.Count; seriLotIndeksi++)
            {
                var seriLot = satir.SeriLotlar[seriLotIndeksi];
                
                if (satir.BirimId != seriLot.BirimId)
                {
                    return (true, $"'{satir.Kod}' kodlu malzemenin {seriLotIndeksi + 1}. seri/lot kaydının birimi doğru değil. Satır İndeksi: {satirIndeksi}");
                }

                if (seriLot.SeriLotId<= 0)
                {
                    return (true, $"'{satir.Kod}' kodlu malzeme için seri/lot numarası seçilmelidir. Satır İndeksi: {satirIndeksi}");
                }
            }
        }
        
        return (false, string.Empty);
    }

    /// <summary>
    /// Applies only when the system parameter makes tracking-number selection mandatory. Any
    /// serial/lot entry of a material line with a null or empty `GirisIzlemeNumarasi` fails.
    /// Material lines with no entries pass.
    /// </summary>
    private (bool, string) MalzemeIzlemeNumarasiSecimiZorunluluguKontrolu()
    {
        var sistemParametreleri = _selnotia.SistemParametreleriniAl(_malKabulFisi);

        if (sistemParametreleri.SELNOTIAIzlemeNumarasiSecimiZorunlulugu == false)
        {
            return (false, string.Empty);
        }

        for (var satirIndeksi = 0; satirIndeksi < _malKabulFisi.Satirlar.Count; satirIndeksi++)
        {
            var satir = _malKabulFisi.Satirlar[satirIndeksi];
            if (satir.Tur == MalKabulFisSatiriTuru.Malzeme)
            {
                var izlemeNumarasiEksikMi = satir.SeriLotlar.Any(x=> string.IsNullOrEmpty(x.GirisIzlemeNumarasi));
            
                if(izlemeNumarasiEksikMi)
                {
                    return (true, $"'{satir.Kod}' kodlu malzeme için giriş izleme numarası seçilmelidir.");
                }
            }
        }
        
        return (false, string.Empty);
    }

    /// <summary>
    /// A slip configured for `Kaydederken` is checked only at save, and one configured for
    /// `ERPFisiIslerken` only at ERP processing. Any other configured value skips this check in
    /// both paths.
    /// </summary>
    private (bool, string) SELNOTIAStokYeriKontrolu(IslemYeri islemYeri)
    {
        var selnotiaStokYeriKontrolTuru = IslemYeriniSELNOTIAStokYeriKontrolTuruneDonustur(islemYeri);
        
        if(_malKabulFisi.SELNOTIAStokYeriKontrolTuru != selnotiaStokYeriKontrolTuru)
        {
            return (false, string.Empty);
        }
      
        var sistemParametreleri = _selnotia.SistemParametreleriniAl(_malKabulFisi);
      
        // With no mandatory warehouses configured, no line can need an SELNOTIA location.
        if(sistemParametreleri.SELNOTIAStokYeriZorunluAmbarlar.Count == 0)
        {
            return (false, string.Empty);
        }
        
        for (var satirIndeksi = 0; satirIndeksi < _malKabulFisi.Satirlar.Count; satirIndeksi++)
        {
            var satir = _malKabulFisi.Satirlar[satirIndeksi];
            
            // Only material lines stored in a mandatory warehouse are checked. Every serial/lot
            // entry on them must have a non-null, positive `SELNOTIAStokYeriId`.
            if (satir.Tur == MalKabulFisSatiriTuru.Malzeme && sistemParametreleri.SELNOTIAStokYeriZorunluAmbarlar.Contains(satir.AmbarNo) )
            {
                var stokYeriBilgisiEksikMi = satir.SeriLotlar.Any(x=> x.SELNOTIAStokYeriId is null or <= 0);
            
                if(stokYeriBilgisiEksikMi)
                {
                    return (true, $"'{satir.Kod}' kodlu malzeme için SELNOTIA stok yeri seçilmelidir. Satır İndeksi: {satirIndeksi}");
                }
            }
        }
        
        return (false, string.Empty);
    }
    
    /// <summary>
    /// Unlike the SELNOTIA location check, this one ignores the slip's control type and runs the
    /// same way on save and on ERP processing.
    /// </summary>
    private (bool, string) ERPStokYeriKontrolu()
    {
        for (var satirIndeksi = 0; satirIndeksi < _malKabulFisi.Satirlar.Count; satirIndeksi++)
        {
            var satir = _malKabulFisi.Satirlar[satirIndeksi];
            
            // Only material lines with location tracking are checked, and each of their serial/lot
            // entries needs a positive `ERPStokYeriId`.
            if (satir.Tur == MalKabulFisSatiriTuru.Malzeme &&  satir.StokYeriTakibi)
            {
                var stokYeriBilgisiEksikMi = satir.SeriLotlar.Any(x=> x.ERPStokYeriId <= 0);
            
                if(stokYeriBilgisiEksikMi)
                {
                    return (true, $"'{satir.Kod}' kodlu malzeme için ERP stok yeri seçilmelidir.");
                }
            }
        }
        
        return (false, string.Empty);
    }
    
    /// <summary>
    /// The variant reference and the variant code must come together. A present reference must be
    /// non-zero and have a non-blank code, and a non-blank code without a reference fails.
    /// </summary>
    private (bool, string) VaryantKontrolu()
    {
        for (var satirIndeksi = 0; satirIndeksi < _malKabulFisi.Satirlar.Count; satirIndeksi++)
        {
            var satir = _malKabulFisi.Satirlar[satirIndeksi];
            if (satir.VaryantId.HasValue)
            {
                if(satir.VaryantId == 0)
                {
                    return (true, $"'{satir.Kod}' kodlu malzeme için varyant referansı 0 olmamalıdır");
                }
                if (string.IsNullOrWhiteSpace(satir.VaryantKodu))

                {
                    return (true, $"'{satir.Kod}' için varyant kodu bulunmuyor");
                }
            }
            else if (!string.IsNullOrWhiteSpace(satir.VaryantKodu))
            {
                return (true, $"'{satir.Kod}' kodlu malzeme için varyant referansı bulunmuyor ama varyant kodu mevcut");
            }
        }

        return (false, string.Empty);
    }

    /// <summary>
    /// Applies only to slips in the planning step. The planning quantity is compared with the order
    /// quantity in each direction whose user flag is set.
    /// </summary>
    private (bool, string) PlanlamaMiktariLimitKontrolu()
    {
        if (this._malKabulFisi.Islem != MalKabulFisiIslem.Planlama)
        {
            return (false, string.Empty);
        }
        
        var kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(_kullaniciId);
        
        foreach (var satir in _malKabulFisi.Satirlar)
        {
            // Lines without an order quantity have nothing to compare against and are skipped.
            if(satir.SiparisMiktari == 0)
            {
                continue;
            }
            
            if (kullaniciParametreleri.MalKabulFisiSiparisMiktarindanAzPlanlamaMiktariGirisineIzinVerme && satir.PlanlamaMiktari < satir.SiparisMiktari)
            {
                return (true, $"'{satir.Kod}' kodlu malzeme için planlama miktarı sipariş miktarının altındadır.");
            }
            
            // For example, with an order quantity of 100, a planning quantity of 120 and the
            // "more" flag on, the line fails as above the order.
            if (kullaniciParametreleri.MalKabulFisiSiparisMiktarindanFazlaPlanlamaMiktariGirisineIzinVerme && satir.PlanlamaMiktari > satir.SiparisMiktari)
            {
                return (true, $"'{satir.Kod}' kodlu malzeme için planlama miktarı sipariş miktarının üstündedir.");
            }
        }

        return (false, string.Empty);
    }
    
    /// <summary>
    /// Applies only to slips in the control step. The entered quantity is compared with the
    /// planning quantity under the user's two flags, in the same way the planning step compares
    /// against the order quantity.
    /// </summary>
    private (bool, string) MiktarLimitKontrolu()
    {
        if (this._malKabulFisi.Islem != MalKabulFisiIslem.Kontrol)
        {
            return (false, string.Empty);
        }
        
        var kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(_kullaniciId);
        
        foreach (var satir in _malKabulFisi.Satirlar)
        {
            if(satir.PlanlamaMiktari == 0)
            {
                continue;
            }
            
            if (kullaniciParametreleri.MalKabulFisiPlanlamaMiktarindanAzMiktarGirisineIzinVerme && satir.Miktar < satir.PlanlamaMiktari)
            {
                return (true, $"'{satir.Kod}' kodlu malzeme için miktar planlama miktarının altındadır.");
            }
            
            if (kullaniciParametreleri.MalKabulFisiPlanlamaMiktarindanFazlaMiktarGirisineIzinVerme && satir.Miktar > satir.PlanlamaMiktari)
            {
                return (true, $"'{satir.Kod}' kodlu malzeme için miktar planlama miktarının üstündedir'.");
            }
        }

        return (false, string.Empty);
    }
    
    /// <summary>
    /// Passes as soon as one line has a positive quantity. It fails when every line is zero or
    /// negative, which includes a slip with no lines.
    /// </summary>
    private (bool, string) MiktarGirisKontrolu()
    {
        foreach (var satir in _malKabulFisi.Satirlar)
        {
            if (satir.Miktar > 0)
            {
                return (false, string.Empty);
            }
        }
  
        return (true, "Miktar girişi olmadan fiş işlenemez");
    }

    private (bool, string) SiraNoHataKontrolu()
    {
        // `SiraNoKontrolu` applies the line-numbering rules to `SiraNo`. Its messages are wrapped
        // into one error that names the slip.
        var (hataVarMi, mesajlar) = SiraNoKontrolu.SiraNoKontrolEt(_malKabulFisi.Satirlar,
            x => x.SiraNo);

        if (hataVarMi)
        {
            return (true, $"{_malKabulFisi.FisNo} numaralı mal kabul fişinde satır numarası hatası bulunmaktadır: {mesajlar}");
        }

        return (false, string.Empty);
    }
    
    /// <summary>
    /// Checks every serial/lot entry of every line, whatever the line type, for a
    /// `MalzemeIzlemeHareketi`. The reported index is the entry's position within its line.
    /// </summary>
    private (bool, string) MalzemeIzlemeHareketiKontrolu()
    {
        foreach (var satir in _malKabulFisi.Satirlar)
        {
            for (var seriLotIndeksi = 0; seriLotIndeksi < satir.SeriLotlar.Count; seriLotIndeksi++)
            {
                var satirSeriLot = satir.SeriLotlar[seriLotIndeksi];
                
                if(satirSeriLot.MalzemeIzlemeHareketi == null)
                {
                    return (true, $"Malzeme izleme bilgisi bulunamadı. Satır İndeksi: {seriLotIndeksi}");
                }
            }
        }
    
        return (false, string.Empty);
    }
}
