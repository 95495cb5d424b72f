/*
 * Advances a counter string by one, like an odometer, while keeping its length fixed. Digits and
 * Latin letters roll over and carry from the right. The mapped Turkish letters step to the letter
 * that follows them in the Turkish alphabet.
 */
using System;
using System.Collections.Generic;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Text
{
    public class TextHelper
    {
        public string IncrementText(string text)
        {
            var basaDonenler = new Dictionary<char, char>
            {
                { 'Z', 'A' },
                { 'z', 'a' },
                { '9', '0' }
            };

            var artanlar = new Dictionary<char, char>
            {
                { 'Ç', 'D' },
                { 'Ğ', 'H' },
                { 'I', 'İ' },
                { 'İ', 'J' },
                { 'Ö', 'P' },
                { 'Ş', 'T' },
                { 'Ü', 'V' },
                { 'ç', 'd' },
                { 'ğ', 'h' },
                { 'ı', 'i' },
                { 'ö', 'p' },
                { 'ş', 't' },
                { 'ü', 'v' }
            };

            var artti = false;
            var sonuc = string.Empty;
            // Scans right to left: for A9Z, Z becomes A and 9 becomes 0 with carry, then A becomes
            // B, so the result is B0A.
            for (var i = text.Length - 1; i >= 0; i--)
            {
                var harf = text[i];

                if (artti)
                {
                    sonuc = harf + sonuc;
                }
                else if (basaDonenler.ContainsKey(harf))
                {
                    sonuc = basaDonenler[harf] + sonuc;
                }
                else if (artanlar.ContainsKey(harf))
                {
                    sonuc = artanlar[harf] + sonuc;
                    artti = true;
                }
                else
                {
                    // Any other character moves to the next code point, for example 8 to 9 or Y to
                    // Z.
                    sonuc = (char)(harf + 1) + sonuc;
                    artti = true;
                }
            }

            // Reached when every character wrapped, as with 99 or an empty string; no longer value
            // is produced, so this throws.
            if (!artti)
            {
                throw new InvalidOperationException("Son değere ulaşıldığı için numara artırma işlemi yapılamadı. Değer: " + text);
            }

            return sonuc;
        }
    }
}
