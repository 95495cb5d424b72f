/*
 * Parses decimal text given with either a comma or a dot as the decimal separator, by turning
 * commas into dots and parsing with the invariant culture.
 */
using System.Globalization;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Utils;

public static class StringHelper
{
    public static decimal DecimalaCevir(this string deger)
    {
        // Null, empty or whitespace-only text gives 0 instead of an error.
        if (string.IsNullOrWhiteSpace(deger))
            return decimal.Zero;

        var duzelmis = OndalikAyraciniDuzelt(deger);

        // invariant culture ile parse et (noktayı decimal ayırıcı olarak zorla)
        if (!decimal.TryParse(duzelmis, NumberStyles.Float, CultureInfo.InvariantCulture, out var sonuc))
        {
            throw new InvalidOperationException($"'{deger}' ondalık sayıya çevrilemedi.");
        }

        return sonuc;
    }

    public static string OndalikAyraciniDuzelt(this string deger)
    {
        // Every comma is replaced, so "12,5" becomes "12.5", but "1,234.56" becomes "1.234.56",
        // which does not parse and throws.
        return deger.Trim().Replace(',', '.');
    }
}
