/*
 * Checks a SayimFisi before saving and returns one message per failed check, or an empty list.
 * KayitIslemiHatalariniAl runs seven checks in a fixed order over every line, not only differing
 * ones. Each check stops at its first failing line or entry. Row positions in messages are
 * 1-based, except in the two stock-place checks, which print the zero-based loop index.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;

namespace SOLRETOR.SELNOTIA.Infrastructure.Validators;

public class SayimFisiValidator
{
    private readonly SELNOTIAUnitOfWork _selnotia;
    private readonly SayimFisi _sayimFisi;

    public SayimFisiValidator(SELNOTIAUnitOfWork selnotia, SayimFisi sayimFisi)
    {
        _selnotia = selnotia;
        _sayimFisi = sayimFisi;
    }

    /// <summary>
    /// Every check runs before collection, so a SayimFisi with both a negative quantity and a
    /// SiraNo fault gets both messages, the quantity message first.
    /// </summary>
    public List<string> KayitIslemiHatalariniAl()
    {
        var result = new List<string>();

        // General
        var kontrolSonuc_Varyant = VaryantKontrolu();
        var kontrolSonuc_SeriLot = SeriLotKontrolu();
        var kontrolSonuc_SELNOTIAStokYeriKontrolTuru = SELNOTIAStokYeriKontrolu();
        var kontrolSonuc_ERPStokYeriKontrolTuru = ERPStokYeriKontrolu();
        var kontrolSonuc_SayimMiktari = SayimMiktarKontrolu();
        var kontrolSonuc_SiraNoHataKontrolu = SiraNoHataKontrolu();
        var kontrolSonuc_IzlemeToplamiKontrolu = IzlemeToplamiKontrolu();

        if (kontrolSonuc_Varyant.Hata) result.Add(kontrolSonuc_Varyant.Mesaj);
        if (kontrolSonuc_SeriLot.Hata) result.Add(kontrolSonuc_SeriLot.Mesaj);
        if (kontrolSonuc_SELNOTIAStokYeriKontrolTuru.Hata) result.Add(kontrolSonuc_SELNOTIAStokYeriKontrolTuru.Mesaj);
        if (kontrolSonuc_ERPStokYeriKontrolTuru.Hata) result.Add(kontrolSonuc_ERPStokYeriKontrolTuru.Mesaj);
        if (kontrolSonuc_SayimMiktari.Hata) result.Add(kontrolSonuc_SayimMiktari.Mesaj);
        if (kontrolSonuc_SiraNoHataKontrolu.Hata) result.Add(kontrolSonuc_SiraNoHataKontrolu.Mesaj);
        if (kontrolSonuc_IzlemeToplamiKontrolu.Hata) result.Add(kontrolSonuc_IzlemeToplamiKontrolu.Mesaj);

        return result;
    }

    private (bool Hata, string Mesaj) SayimMiktarKontrolu()
    {
        for (var i = 0; i < _sayimFisi.Satirlar.Count; i++)
        {
            var satir = _sayimFisi.Satirlar[i];
            // The line is tested before its entries. A negative value on the second entry of the
            // third line is reported with row 3 and entry 2.
            if (satir.SayimMiktari < 0)
            {
                return (true, $"{i + 1}. satırda sayım miktarı negatif olamaz");
            }
            for (var j = 0; j < satir.Izlemeler.Count; j++)
            {
                if (satir.Izlemeler[j].SayimMiktari < 0)
                {
                    return (true, $"{i + 1}. satırda {j + 1}. seri/lot satırında sayım miktarı negatif olamaz");
                }
            }
        }

        return (false, string.Empty);
    }

    private (bool Hata, string Mesaj) SeriLotKontrolu()
    {
        for (var i = 0; i < _sayimFisi.Satirlar.Count; i++)
        {
            var sayimFisiSatiri = _sayimFisi.Satirlar[i];
            // Untracked lines are skipped. Tracked entries must match the line's BirimId and have
            // a positive SeriLotId; no source checks apply here.
            if (sayimFisiSatiri.Izleme != MalzemeIzlemeTuru.IzlemeYapilmiyor)
            {
                for (var j = 0; j < sayimFisiSatiri.Izlemeler.Count; j++)
                {
                    var sayimFisiSatiriIzleme = sayimFisiSatiri.Izlemeler[j];
                    if (sayimFisiSatiri.BirimId != sayimFisiSatiriIzleme.BirimId)
                    {
                        return (true, $"{i + 1}. satırda {j + 1}. seri/lot kaydının birimi doğru değil");
                    }
                    if (sayimFisiSatiriIzleme.SeriLotId <= 0)
                    {
                        return (true, $"'{sayimFisiSatiri.MalzemeKodu}' kodlu malzeme için {j + 1}. seri/lot kaydının seri/lot ID'si boş olamaz");
                    }
                }
            }
        }

        return (false, string.Empty);
    }

    private (bool Hata, string Mesaj) SELNOTIAStokYeriKontrolu()
    {
        // Reads the SayimFisi's own SELNOTIAStokYeriKontrolTuru rather than the system default,
        // and fetches parameters only once that type is Kaydederken.
        if (_sayimFisi.SELNOTIAStokYeriKontrolTuru != SELNOTIAStokYeriKontrolTuru.Kaydederken)
        {
            return (false, string.Empty);
        }

        var sistemParametreleri = _selnotia.SistemParametreleriniAl(_sayimFisi);
        // An empty mandatory list ends the check early. Otherwise each line is matched on its own
        // AmbarNo, so lines of one SayimFisi can fall under different rules.
        if (sistemParametreleri.SELNOTIAStokYeriZorunluAmbarlar.Count == 0)
        {
            return (false, string.Empty);
        }

        for (var i = 0; i < _sayimFisi.Satirlar.Count; i++)
        {
            var satir = _sayimFisi.Satirlar[i];
            if (sistemParametreleri.SELNOTIAStokYeriZorunluAmbarlar.Contains(satir.AmbarNo))
            {
                // The explicit null test is what rejects a null id, since null <= 0 is false.
                if (satir.Izlemeler.Any(x => x.SELNOTIAStokYeriId == null || x.SELNOTIAStokYeriId <= 0))
                {
                    return (true, $"'{satir.MalzemeKodu}' kodlu malzeme için SELNOTIA stok yeri seçilmelidir. Satır İndeksi: {i}");
                }
            }
        }
        return (false, string.Empty);
    }

    private (bool Hata, string Mesaj) ERPStokYeriKontrolu()
    {
        for (var i = 0; i < _sayimFisi.Satirlar.Count; i++)
        {
            var sayimFisiSatiri = _sayimFisi.Satirlar[i];
            if (sayimFisiSatiri.StokYeriTakibi)
            {
                if (sayimFisiSatiri.Izlemeler.Any(x => x.ERPStokYeriId <= 0))
                {
                    return (true, $"'{sayimFisiSatiri.MalzemeKodu}' kodlu malzeme için ERP stok yeri seçilmelidir. Satır İndeksi: {i}");
                }
            }
        }

        return (false, string.Empty);
    }

    private (bool Hata, string Mesaj) VaryantKontrolu()
    {
        for (var i = 0; i < _sayimFisi.Satirlar.Count; i++)
        {
            var satir = _sayimFisi.Satirlar[i];
            // Uses the same pairing rule as the SayimEmri check: a non-zero VaryantId needs a
            // non-blank VaryantKodu, a null VaryantId needs a blank one, and an id of 0 fails.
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

    private (bool Hata, string Mesaj) IzlemeToplamiKontrolu()
    {
        foreach (var satir in _sayimFisi.Satirlar)
        {
            // For tracked or StokYeriTakibi lines, entry quantities must add up to the line's
            // SayimMiktari within 0.0000001. A line of 10 with entries 4 and 6 passes. A line of
            // 10 with no entries sums to 0 and fails, while a line of 0 with no entries passes.
            if (satir.Izleme != MalzemeIzlemeTuru.IzlemeYapilmiyor || satir.StokYeriTakibi)
            {
                double izlemelerSayimMiktariToplam = satir.Izlemeler.Sum(x => x.SayimMiktari);
                if (Math.Abs(izlemelerSayimMiktariToplam - satir.SayimMiktari) > 0.0000001)
                {
                    return (true, $"'{satir.MalzemeKodu}' kodlu malzemenin seri/lot/stok yeri miktarları toplamı ({izlemelerSayimMiktariToplam}) sayım miktarına ({satir.SayimMiktari}) eşit olmalıdır");
                }
            }
        }
        return (false, string.Empty);
    }

    private (bool Hata, string Mesaj) SiraNoHataKontrolu()
    {
        // SiraNoKontrolEt gets the lines and a SiraNo selector and returns hataVar and
        // hataAciklama. The description is appended after the FisNo prefix.
        var siraKontrolSonuc = SiraNoKontrolu.SiraNoKontrolEt(_sayimFisi.Satirlar, x => x.SiraNo);
        if (siraKontrolSonuc.hataVar)
        {
            return (true, _sayimFisi.FisNo + " numaralı sayım fişinde satır numarası hatası bulunmaktadır: " + siraKontrolSonuc.hataAciklama);
        }
        return (false, string.Empty);
    }
}
