/*
 * Computes barcode check digits and fixed-width quantity fields. Both check-digit methods weight
 * digits 3 and 1 alternately from the rightmost digit and append the amount that brings the
 * weighted sum up to a multiple of ten. The three static methods share no state.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Globalization;

namespace SOLRETOR.VELNONIX.ApplicationCore.Text
{
    public class Barkod
    {
        /// <summary>
        /// Non-digit characters stay in the output but are skipped and do not flip the weight;
        /// blank or null input comes back unchanged. Example: "123" gives 3*3 + 2*1 + 1*3 = 14,
        /// check (10 - 4) % 10 = 6, result "1236".
        /// </summary>
        public static string TabandanCheckDigitliUret(string taban)
        {
            if (string.IsNullOrWhiteSpace(taban)) return taban;

            int toplam = 0;
            int pos = 3;

            for (int i = taban.Length - 1; i >= 0; i--)
            {
                char c = taban[i];

                if (c >= '0' && c <= '9')
                {
                    // Right to left sırasıyla önce 3, sonra 1, sonra 3...
                    toplam += (c - '0') * pos;
                    pos = (pos == 3) ? 1 : 3;
                }
            }

            int check = (10 - (toplam % 10)) % 10;

            return taban + check.ToString();
        }

        /// <summary>
        /// Scales the absolute quantity by ten to the clamped decimal count, truncates, keeps the
        /// rightmost haneUzunlugu digits and left-pads with zeros. Example: 1.2345 with 3 decimals
        /// and width 5 becomes 1234.5, then 1234, then "01234"; 123456 at width 5 becomes "23456".
        /// </summary>
        public static string BirimliBarkodMiktarHanesi(double miktar, int ondalikHaneSayisi, int haneUzunlugu = 5)
        {
            if (haneUzunlugu <= 0)
            {
                return string.Empty;
            }

            if (double.IsNaN(miktar) || double.IsInfinity(miktar))
            {
                miktar = 0;
            }

            if (ondalikHaneSayisi < 0)
            {
                ondalikHaneSayisi = 0;
            }

            if (ondalikHaneSayisi > 10)
            {
                ondalikHaneSayisi = 10;
            }

            decimal olcekli;
            try
            {
                olcekli = Math.Abs((decimal)miktar);
                for (int i = 0; i < ondalikHaneSayisi; i++)
                {
                    olcekli *= 10M;
                }
            }
            catch (OverflowException)
            {
                // A quantity outside decimal range, before or after scaling, yields an all-zero
                // field.
                return new string('0', haneUzunlugu);
            }

            string sayi = decimal.Truncate(olcekli).ToString("0", CultureInfo.InvariantCulture);
            if (sayi.Length > haneUzunlugu)
            {
                sayi = sayi.Substring(sayi.Length - haneUzunlugu);
            }

            return sayi.PadLeft(haneUzunlugu, '0');
        }

        public static string GenerateEAN(string barcode, BarkodTuru barkodTuru)
        {
            int evenTotal = 0;
            int oddTotal = 0;

            // Keeps the rightmost 7 or 12 characters and left-pads shorter input with zeros.
            if (barkodTuru == BarkodTuru.EAN8) barcode = barcode.PadLeft(8, '0').Substring(barcode.PadLeft(8, '0').Length - 7);
            else barcode = barcode.PadLeft(13, '0').Substring(barcode.PadLeft(13, '0').Length - 12);

            if (barcode.Length == 7 || barcode.Length == 12)
            {
                for (int i = 0; i < barcode.Length; i += 2)
                {
                    evenTotal += int.Parse(barcode.Substring(i, 1));
                    if ((i + 1) < barcode.Length) oddTotal += int.Parse(barcode.Substring(i + 1, 1));
                }

                // Tripling even indices for 7 digits and odd indices for 12 puts weight 3 on the
                // rightmost digit either way. Example: "123456789012" gives 26 + 22*3 = 92, check
                // 8. A non-digit makes int.Parse throw.
                if (barkodTuru == BarkodTuru.EAN8) evenTotal = evenTotal * 3;
                else oddTotal = oddTotal * 3;

                int totalSum = evenTotal + oddTotal;
                int evenMultiple = (10 - (totalSum % 10)) % 10;

                barcode = barcode + evenMultiple.ToString();
            }

            return barcode;
        }
    }
}
