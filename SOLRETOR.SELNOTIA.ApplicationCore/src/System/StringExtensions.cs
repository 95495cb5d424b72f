namespace System;

/// <summary>
/// String sınıfı için yardımcı metotları içeren extension sınıfı.
/// </summary>
public static class StringExtensions
{
    /// <summary>
    /// Belirtilen maksimum uzunluğa göre metni kırparak '...' ekler.
    /// Örnek: "1234567890".Truncate(7) => "1234..."
    /// </summary>
    /// <param name="value">Kırpılacak metin</param>
    /// <param name="maxLength">Maksimum metin uzunluğu. 3'den büyük olmalıdır (... eklendiği için).</param>
    /// <returns>Metin uzunluğu maxLength'ten küçükse metnin kendisini, değilse kırpılmış hali + '...' döner.</returns>
    /// <exception cref="InvalidOperationException"/>
    public static string Truncate(this string value, int maxLength)
    {
        // The three characters of "..." need room, so a maxLength of 3 or less would leave no text
        // or a negative Substring length.
        if (maxLength <= 3)
        {
            throw new InvalidOperationException($"'maxLength' parametresi 3'den küçük veya eşit olamaz. Değer: {maxLength}");
        }
        
        // Null and empty input are returned as they are, but only after the maxLength check, so a
        // bad maxLength throws even for null.
        if (string.IsNullOrEmpty(value)) return value;
        
        if (value.Length > maxLength)
        {
            // Example: "1234567890" with maxLength 7 keeps 4 characters and gives "1234...", which
            // is exactly 7 characters long.
            return value.Substring(0, maxLength - 3) + "...";
        }

        return value;
    }
}
