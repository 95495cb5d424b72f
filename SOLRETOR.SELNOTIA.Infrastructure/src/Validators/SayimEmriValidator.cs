/*
 * Checks a SayimEmri before completion and returns one message per broken rule, or an empty list
 * when every check passes. TamamlamaHatalariniAl runs nine private checks in a fixed order and
 * keeps only the messages of checks that report Hata. Each check returns at its first failing
 * line, so it adds at most one message. Most checks look only at the lines chosen by
 * FarkliSatirlar. Two checks read system parameters through the SELNOTIAUnitOfWork, and one asks
 * SayimEmriManager whether an exit movement is required.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Validators;

public class SayimEmriValidator
{
    private readonly SELNOTIAUnitOfWork _selnotia;
    private readonly SayimEmri _sayimEmri;

    public SayimEmriValidator(SELNOTIAUnitOfWork selnotia, SayimEmri sayimEmri)
    {
        _selnotia = selnotia;
        _sayimEmri = sayimEmri;
    }

    /// <summary>
    /// All checks run before any message is added, so messages follow the order of the if
    /// statements below. An order with no differing lines gives only the IslenecekSatirKontrolu
    /// message, because the other checks then find no line to inspect.
    /// </summary>
    public List<string> TamamlamaHatalariniAl()
    {
        var result = new List<string>();

        // General
        var kontrolSonuc_Varyant = VaryantKontrolu();
        var kontrolSonuc_KaynakToplami = KaynakToplamiKontrolu();
        var kontrolSonuc_SeriLot = SeriLotKontrolu();
        var kontrolSonuc_MalzemeIzlemeHareketi = MalzemeIzlemeHareketiKontrolu();
        var kontrolSonuc_MalzemeIzlemeNumarasiSecimiZorunlulugu = MalzemeIzlemeNumarasiSecimiZorunluluguKontrolu();
        var kontrolSonuc_SELNOTIAStokYeri = SELNOTIAStokYeriKontrolu();
        var kontrolSonuc_ERPStokYeri = ERPStokYeriKontrolu();
        var kontrolSonuc_SayimMiktari = SayimMiktarKontrolu();
        var kontrolSonuc_IslenecekSatir = IslenecekSatirKontrolu();

        if (kontrolSonuc_Varyant.Hata) result.Add(kontrolSonuc_Varyant.Mesaj);
        if (kontrolSonuc_KaynakToplami.Hata) result.Add(kontrolSonuc_KaynakToplami.Mesaj);
        if (kontrolSonuc_SeriLot.Hata) result.Add(kontrolSonuc_SeriLot.Mesaj);
        if (kontrolSonuc_MalzemeIzlemeHareketi.Hata) result.Add(kontrolSonuc_MalzemeIzlemeHareketi.Mesaj);
        if (kontrolSonuc_MalzemeIzlemeNumarasiSecimiZorunlulugu.Hata) result.Add(kontrolSonuc_MalzemeIzlemeNumarasiSecimiZorunlulugu.Mesaj);
        if (kontrolSonuc_SELNOTIAStokYeri.Hata) result.Add(kontrolSonuc_SELNOTIAStokYeri.Mesaj);
        if (kontrolSonuc_ERPStokYeri.Hata) result.Add(kontrolSonuc_ERPStokYeri.Mesaj);
        if (kontrolSonuc_SayimMiktari.Hata) result.Add(kontrolSonuc_SayimMiktari.Mesaj);
        if (kontrolSonuc_IslenecekSatir.Hata) result.Add(kontrolSonuc_IslenecekSatir.Mesaj);

        return result;
    }

    /// <summary>
    /// Builds a lazy query, so each caller re-reads Satirlar when it enumerates. A line is included
    /// if its own surplus or shortage is positive, or if any entry has one; for example, a line at
    /// 0/0 with one entry short by 2 is included.
    /// </summary>
    private IEnumerable<SayimEmriSatiri> FarkliSatirlar()
    {
        return _sayimEmri.Satirlar.Where(x =>
            x.SayimFazlasiMiktari > 0 ||
            x.SayimEksigiMiktari > 0 ||
            x.Izlemeler.Any(y => y.SayimFazlasiMiktari > 0 || y.SayimEksigiMiktari > 0));
    }

    private (bool Hata, string Mesaj) SayimMiktarKontrolu()
    {
        // Negative quantities are rejected only on differing lines, checking both the line's
        // SayimMiktari and every entry's SayimMiktari.
        foreach (var satir in FarkliSatirlar())
        {
            if (satir.SayimMiktari < 0 || satir.Izlemeler.Any(x => x.SayimMiktari < 0))
            {
                return (true, string.Format("'{0}' kodlu malzemenin sayım miktarı negatif olamaz", satir.MalzemeKodu));
            }
        }
        return (false, string.Empty);
    }

    private (bool Hata, string Mesaj) IslenecekSatirKontrolu()
    {
        // Fails when no line has a surplus or shortage anywhere, so an order whose counts all
        // match cannot complete.
        if (!FarkliSatirlar().Any())
        {
            return (true, "İşlenecek satır bulunamadı. En az bir satırda sayım farkı olmalıdır");
        }
        return (false, string.Empty);
    }

    private (bool Hata, string Mesaj) KaynakToplamiKontrolu()
    {
        foreach (var satir in FarkliSatirlar())
        {
            // Only tracked lines or StokYeriTakibi lines are checked, and within them only entries
            // that carry a shortage.
            if (satir.Izleme != MalzemeIzlemeTuru.IzlemeYapilmiyor || satir.StokYeriTakibi)
            {
                foreach (var izleme in satir.Izlemeler.Where(x => x.SayimEksigiMiktari > 0))
                {
                    double kaynakToplam = izleme.Kaynaklar.Sum(x => x.Miktar);
                    // Uses a tolerance of 0.0000001 so that rounding in summed doubles still
                    // passes. A shortage of 5 with sources 2 and 3 passes, while sources 2 and 2.9
                    // leave a gap of 0.1 and fail. An entry with no sources sums to 0 and also
                    // fails.
                    if (Math.Abs(izleme.SayimEksigiMiktari - kaynakToplam) > 0.0000001)
                    {
                        return (true, string.Format("'{0}' kodlu malzemenin '{1}' kaydında kaynak toplam miktarı ({2}) sayım eksiği miktarına ({3}) eşit olmalıdır",
                            satir.MalzemeKodu, izleme.SeriLotKodu, kaynakToplam, izleme.SayimEksigiMiktari));
                    }
                }
            }
        }
        return (false, string.Empty);
    }

    private (bool Hata, string Mesaj) SeriLotKontrolu()
    {
        foreach (var satir in FarkliSatirlar())
        {
            if (satir.Izleme != MalzemeIzlemeTuru.IzlemeYapilmiyor)
            {
                foreach (var izleme in satir.Izlemeler)
                {
                    if (satir.BirimId != izleme.BirimId)
                    {
                        return (true, string.Format("'{0}' kodlu malzemenin '{1}' kaydının birimi doğru değil", satir.MalzemeKodu, izleme.SeriLotKodu));
                    }
                    if (izleme.SeriLotId <= 0)
                    {
                        return (true, string.Format("'{0}' kodlu malzeme için seri/lot kaydının seri/lot ID'si boş olamaz", satir.MalzemeKodu));
                    }
                    if (izleme.SayimEksigiMiktari > 0)
                    {
                        // This test comes first because Any over an empty Kaynaklar is false, so
                        // the next test alone would let an entry with no sources through.
                        if (izleme.Kaynaklar.Count == 0)
                        {
                            return (true, string.Format("'{0}' kodlu malzemenin '{1}' kaydında sayım eksiği varken kaynak bilgisi bulunamadı", satir.MalzemeKodu, izleme.SeriLotKodu));
                        }
                        // Because of the negated comparison, any KaynakSeriLotHareketiErpId not
                        // above zero counts as missing, including null if the property is
                        // nullable.
                        if (izleme.Kaynaklar.Any(x => x.KaynakStokFisSatiriErpId <= 0 || !(x.KaynakSeriLotHareketiErpId > 0)))
                        {
                            return (true, string.Format("'{0}' kodlu malzemenin '{1}' kaydında kaynak giriş hareketi seçilmeyen satır var", satir.MalzemeKodu, izleme.SeriLotKodu));
                        }
                    }
                }
            }
        }

        return (false, string.Empty);
    }

    private (bool Hata, string Mesaj) MalzemeIzlemeHareketiKontrolu()
    {
        foreach (var satir in FarkliSatirlar())
        {
            foreach (var izleme in satir.Izlemeler)
            {
                // A surplus entry needs its own MalzemeIzlemeHareketi, and a shortage entry needs
                // one on every source. An entry with both quantities positive must meet both
                // rules.
                if (izleme.SayimFazlasiMiktari > 0 && izleme.MalzemeIzlemeHareketi == null)
                {
                    return (true, string.Format("'{0}' kodlu malzeme için izleme hareketi bulunamadı", satir.MalzemeKodu));
                }
                if (izleme.SayimEksigiMiktari > 0)
                {
                    if (izleme.Kaynaklar.Any(x => x.MalzemeIzlemeHareketi == null))
                    {
                        return (true, string.Format("'{0}' kodlu malzeme için kaynak izleme hareketi bulunamadı", satir.MalzemeKodu));
                    }
                }
                // When SELNOTIACikisHareketiGerekirMi returns true for this line and entry, the
                // entry's own MalzemeIzlemeHareketi must be set even without a surplus.
                if (Managers.SayimEmriManager.SELNOTIACikisHareketiGerekirMi(satir, izleme) && izleme.MalzemeIzlemeHareketi == null)
                {
                    return (true, string.Format("'{0}' kodlu malzeme için çıkış izleme hareketi bulunamadı", satir.MalzemeKodu));
                }
            }
        }
        return (false, string.Empty);
    }

    private (bool Hata, string Mesaj) MalzemeIzlemeNumarasiSecimiZorunluluguKontrolu()
    {
        // When SELNOTIAIzlemeNumarasiSecimiZorunlulugu is off, the check passes without reading
        // any line.
        var sistemParametreleri = _selnotia.SistemParametreleriniAl(_sayimEmri);
        if (!sistemParametreleri.SELNOTIAIzlemeNumarasiSecimiZorunlulugu)
        {
            return (false, string.Empty);
        }

        // Filters on the line's own SayimEksigiMiktari rather than using FarkliSatirlar, so a line
        // whose shortage appears only on its entries is not examined here. Within a matching line,
        // any short entry with a null or empty IzlemeNumarasi fails.
        foreach (var satir in _sayimEmri.Satirlar.Where(x => x.SayimEksigiMiktari > 0))
        {
            if (satir.Izlemeler.Any(x => x.SayimEksigiMiktari > 0 && string.IsNullOrEmpty(x.IzlemeNumarasi)))
            {
                return (true, string.Format("'{0}' kodlu malzeme için sayım eksiği olan satırlarda izleme numarası seçilmelidir", satir.MalzemeKodu));
            }
        }
        return (false, string.Empty);
    }

    private (bool Hata, string Mesaj) SELNOTIAStokYeriKontrolu()
    {
        var sistemParametreleri = _selnotia.SistemParametreleriniAl(_sayimEmri);
        // Runs only when the default control type is Kaydederken, as for count slips, and the
        // order's warehouse is in the mandatory list.
        if (sistemParametreleri.VarsayilanSELNOTIAStokYeriKontrolTuru != SELNOTIAStokYeriKontrolTuru.Kaydederken)
        {
            return (false, string.Empty);
        }

        if (!sistemParametreleri.SELNOTIAStokYeriZorunluAmbarlar.Contains(_sayimEmri.AmbarNo))
        {
            return (false, string.Empty);
        }

        foreach (var satir in FarkliSatirlar())
        {
            // For a null id the <= 0 comparison is false, so it is the separate null test that
            // rejects it; ids of 0 or below fail too.
            if (satir.Izlemeler.Any(x => x.SELNOTIAStokYeriId == null || x.SELNOTIAStokYeriId <= 0))
            {
                return (true, string.Format("'{0}' kodlu malzeme için SELNOTIA stok yeri seçilmelidir", satir.MalzemeKodu));
            }
        }
        return (false, string.Empty);
    }

    private (bool Hata, string Mesaj) ERPStokYeriKontrolu()
    {
        foreach (var satir in FarkliSatirlar())
        {
            // Every entry of a StokYeriTakibi line needs an ERPStokYeriId above zero; such a line
            // with no entries passes.
            if (satir.StokYeriTakibi)
            {
                if (satir.Izlemeler.Any(x => x.ERPStokYeriId <= 0))
                {
                    return (true, string.Format("'{0}' kodlu malzeme için ERP stok yeri seçilmelidir", satir.MalzemeKodu));
                }
            }
        }

        return (false, string.Empty);
    }

    private (bool Hata, string Mesaj) VaryantKontrolu()
    {
        // Id and code must come together. A null id with a blank code passes, and a non-zero id
        // with a code passes. An id of 0 fails whatever the code. A non-zero id with a
        // whitespace-only code fails, and so does a null id that has a code.
        foreach (var satir in FarkliSatirlar())
        {
            if (satir.VaryantId != null)
            {
                if (satir.VaryantId == 0)
                {
                    return (true, string.Format("'{0}' kodlu malzeme için varyant referansı 0 olmamalıdır", satir.MalzemeKodu));
                }
                else if (string.IsNullOrWhiteSpace(satir.VaryantKodu))
                {
                    return (true, string.Format("'{0}' kodlu malzeme için varyant kodu bulunmuyor", satir.MalzemeKodu));
                }
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(satir.VaryantKodu))
                {
                    return (true, string.Format("'{0}' kodlu malzeme için varyant referansı bulunmuyor ama varyant kodu mevcut", satir.MalzemeKodu));
                }
            }
        }

        return (false, string.Empty);
    }
}
