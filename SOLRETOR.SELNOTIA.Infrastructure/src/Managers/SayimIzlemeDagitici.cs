/*
 * Distributes an ERP quantity over a count line's tracking rows by setting each row's
 * AmbarMiktari. SELNOTIA quantities per key are first capped so together they do not exceed the
 * ERP quantity, and any ERP left over becomes a surplus. Rows then take from their own key's pool
 * up to their counted amount. Rows still short take from the surplus and then from other keys'
 * pools. Whatever remains goes to rows found or created through the caller's callback.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers;

/// <summary>
/// Equality normalizes both parts, so a zero, negative or null stock place id means the same key,
/// and so do a null and an empty tracking number.
/// </summary>
public readonly record struct SayimSELNOTIAAnahtari(int? SELNOTIAStokYeriId, string IzlemeNumarasi)
{
    public static SayimSELNOTIAAnahtari Olustur(int? selnotiaStokYeriId, string izlemeNumarasi)
    {
        // For example, Olustur(0, null) and Olustur(-3, "") both give (null, "").
        return new SayimSELNOTIAAnahtari(selnotiaStokYeriId is > 0 ? selnotiaStokYeriId : null, izlemeNumarasi ?? string.Empty);
    }

    public static SayimSELNOTIAAnahtari Olustur(SayimEmriSatiriIzleme izleme)
    {
        return Olustur(izleme.SELNOTIAStokYeriId, izleme.IzlemeNumarasi);
    }
}

public static class SayimIzlemeDagitici
{
    /// <summary>
    /// Quantities at or below this are treated as zero to absorb floating-point remainders.
    /// </summary>
    private const double MiktarEsigi = 0.000001;

    public static void Dagit(
        List<SayimEmriSatiriIzleme> izlemeler,
        double erpMiktari,
        IReadOnlyDictionary<SayimSELNOTIAAnahtari, double> selnotiaMiktarlari,
        Func<SayimSELNOTIAAnahtari, SayimEmriSatiriIzleme> izlemeEkle)
    {
        // Only rows that actually counted something count toward the priority ordering below.
        var sayilanAnahtarlar = izlemeler
            .Where(x => x.SayimMiktari > MiktarEsigi)
            .Select(SayimSELNOTIAAnahtari.Olustur)
            .ToHashSet();

        var kullanilabilirSelnotiaMiktarlari = new Dictionary<SayimSELNOTIAAnahtari, double>();
        var kalanErp = Math.Max(erpMiktari, 0);

        // OrderByDescending on a bool puts keys that have a counted row first, so they claim the
        // ERP quantity before uncounted keys.
        foreach (var (etiket, miktar) in selnotiaMiktarlari
            .OrderByDescending(x => sayilanAnahtarlar.Contains(x.Key)))
        {
            // Negative SELNOTIA quantities count as zero, and no key gets more than the ERP still
            // unclaimed. With ERP 10 and pools A 6 (counted) and B 8, A gets 6 and B gets 4.
            var emilecekMiktar = Math.Min(Math.Max(miktar, 0), kalanErp);
            kullanilabilirSelnotiaMiktarlari[etiket] = emilecekMiktar;
            kalanErp -= emilecekMiktar;
        }

        // This is the ERP quantity that no SELNOTIA key claimed.
        var selnotiaFazlasiMiktari = kalanErp;

        // Earlier values are discarded, so every call recomputes all rows from scratch.
        izlemeler.ForEach(x => x.AmbarMiktari = 0);

        foreach (var izleme in izlemeler)
        {
            var anahtar = SayimSELNOTIAAnahtari.Olustur(izleme);
            if (!kullanilabilirSelnotiaMiktarlari.TryGetValue(anahtar, out var selnotiaMiktari))
                continue;

            // Rows sharing a key draw in turn from that key's single pool, so together they never
            // exceed it.
            var emilecekMiktar = Math.Min(izleme.SayimMiktari, selnotiaMiktari);
            izleme.AmbarMiktari += emilecekMiktar;
            kullanilabilirSelnotiaMiktarlari[anahtar] = selnotiaMiktari - emilecekMiktar;
        }

        foreach (var izleme in izlemeler)
        {
            var kalanIzlemeMiktari = izleme.SayimMiktari - izleme.AmbarMiktari;
            if (kalanIzlemeMiktari <= MiktarEsigi)
                continue;

            // A row counted above its own pool takes from the unclaimed surplus before borrowing
            // from other keys.
            var emilecekErpMiktari = Math.Min(kalanIzlemeMiktari, selnotiaFazlasiMiktari);
            izleme.AmbarMiktari += emilecekErpMiktari;
            selnotiaFazlasiMiktari -= emilecekErpMiktari;
            kalanIzlemeMiktari -= emilecekErpMiktari;

            foreach (var anahtar in kullanilabilirSelnotiaMiktarlari.Keys.ToList())
            {
                if (kalanIzlemeMiktari <= MiktarEsigi)
                    break;

                var emilecekMiktar = Math.Min(kalanIzlemeMiktari, kullanilabilirSelnotiaMiktarlari[anahtar]);
                izleme.AmbarMiktari += emilecekMiktar;
                kullanilabilirSelnotiaMiktarlari[anahtar] -= emilecekMiktar;
                kalanIzlemeMiktari -= emilecekMiktar;
            }
        }

        // Leftover pool quantity is put on a row with that key, even one whose count is already
        // met.
        foreach (var (anahtar, miktar) in kullanilabilirSelnotiaMiktarlari)
        {
            if (miktar <= MiktarEsigi)
                continue;

            IzlemeBulVeyaEkle(izlemeler, anahtar, izlemeEkle).AmbarMiktari += miktar;
        }

        if (selnotiaFazlasiMiktari > MiktarEsigi)
        {
            // The surplus goes to the row with no stock place and an empty tracking number.
            IzlemeBulVeyaEkle(
                    izlemeler,
                    SayimSELNOTIAAnahtari.Olustur(selnotiaStokYeriId: null, izlemeNumarasi: null),
                    izlemeEkle)
                .AmbarMiktari += selnotiaFazlasiMiktari;
        }
    }

    private static SayimEmriSatiriIzleme IzlemeBulVeyaEkle(
        List<SayimEmriSatiriIzleme> izlemeler,
        SayimSELNOTIAAnahtari anahtar,
        Func<SayimSELNOTIAAnahtari, SayimEmriSatiriIzleme> izlemeEkle)
    {
        // Matching goes through the normalized key, so a row with stock place id 0 is found for a
        // null key.
        var izleme = izlemeler.FirstOrDefault(x => SayimSELNOTIAAnahtari.Olustur(x) == anahtar);
        if (izleme != null)
            return izleme;

        izleme = izlemeEkle(anahtar);
        // New rows arrive after the reset, so they are zeroed here before the caller adds to them.
        izleme.AmbarMiktari = 0;
        izlemeler.Add(izleme);
        return izleme;
    }
}
