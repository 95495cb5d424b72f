/*
 * Parses a scanned barcode against a BarkodSablonu, producing one AkilliBarkodAlanDegeri per
 * template field, in template order. Each field is first located, either between its escaped Once
 * and Sonra markers or by one-based position and length. The extracted text is then checked
 * according to VeriTuru, using ParseNumber and ParseDate as helpers. Per-field failures are
 * recorded in Hata and Basarili rather than thrown.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Text.Barcode
{
    public class AkilliBarkodOkuyucu
    {
        public AkilliBarkodOkuSonuc Oku(string barkod, BarkodSablonu sablon)
        {
            if (barkod == null)
            {
                throw new ArgumentNullException(nameof(barkod));
            }

            if (sablon == null)
            {
                throw new ArgumentNullException(nameof(sablon));
            }

            var sonuc = new AkilliBarkodOkuSonuc();
            // Every field, failed or not, is added to the result, so Degerler follows
            // sablon.Alanlar in count and order.
            foreach (var alan in sablon.Alanlar)
            {
                var deger = new AkilliBarkodAlanDegeri
                {
                    Alan = alan,
                };

                // A Tur with no case leaves the value failed with an empty Hata. The VeriTuru
                // checks below are then skipped because Deger stays empty.
                switch (alan.Tur)
                {
                    case BarkodSablonAlanTuru.OnceSonra:
                        var once = alan.Once;
                        var sonra = alan.Sonra;
                        // The greedy (.+) runs to the last Sonra after the first Once: with Once A
                        // and Sonra B, the barcode A12BA34B gives one match capturing 12BA34. With
                        // both markers empty, the pattern is just (.+) and captures the whole
                        // barcode up to any newline.
                        var regex = new Regex($"{Regex.Escape(once)}(.+){Regex.Escape(sonra)}");
                        var eslesmeler = regex.Matches(barkod);
                        if (eslesmeler.Count == 0)
                        {
                            deger.Hata = "Tanımlanan alan barkod içerisinde bulunamadı. Önce: " + once + ", Sonra: " + sonra;
                        }
                        else if (eslesmeler.Count > 1)
                        {
                            deger.Hata = "Tanımlanan alan barkod içerisinde birden fazla bulundu. Önce: " + once + ", Sonra: " + sonra;
                        }
                        else
                        {
                            var eslesme = eslesmeler[0];
                            deger.Basarili = true;
                            deger.Deger = eslesme.Groups[1].Value;
                            // The group index is zero-based; adding one makes it one-based like
                            // Indeks fields. In X12Y with Once X, the stored start is 2.
                            deger.BaslangicIndeksi = eslesme.Groups[1].Index + 1;
                            deger.Uzunluk = deger.Deger.Length;
                        }
                        break;

                    case BarkodSablonAlanTuru.Indeks:
                        var baslangicIndeksi = alan.BaslangicIndeksi;
                        var uzunluk = alan.Uzunluk;
                        // The field covers positions BaslangicIndeksi to BaslangicIndeksi +
                        // Uzunluk - 1, so start 3 and length 4 need a barcode of at least 6
                        // characters. A BaslangicIndeksi below 1 is not caught here and makes
                        // Substring throw.
                        if (barkod.Length < (baslangicIndeksi + uzunluk - 1))
                        {
                            deger.Hata = $"Barkod indeks tanımı için yeterli uzunlukta değil. Barkod Uzunluğu: {barkod.Length}, İndeks: {baslangicIndeksi}, Uzunluk: {uzunluk}";
                        }
                        else
                        {
                            deger.Basarili = true;
                            deger.Deger = barkod.Substring(baslangicIndeksi - 1, uzunluk);
                            deger.BaslangicIndeksi = baslangicIndeksi;
                            deger.Uzunluk = uzunluk;
                        }

                        break;
                }


                // Type checks run only when a value was extracted. They append to Hata, and only
                // the MalzemeBirimliBarkod branch also sets Basarili to false.
                if (!String.IsNullOrWhiteSpace(deger.Deger))
                {
                    switch (alan.VeriTuru)
                    {
                        case BarkodSablonAlaniVeriTuru.Miktar:
                            var sayisalDeger = ParseNumber(deger.Deger);
                            if (sayisalDeger == null)
                            {
                                deger.Hata += "Miktar alanındaki değer sayıya dönüştürülemedi. Değer: " + deger.Deger;
                            }
                            break;
                        case BarkodSablonAlaniVeriTuru.OnceTarihKontrol:
                            var tarihDegerOnce = ParseDate(deger.Deger, alan.Format);
                            if (tarihDegerOnce == null)
                            {
                                deger.Hata += "(Önce) Tarih kontrolü alanındaki değer tarihe dönüştürülemedi. Değer: " + deger.Deger + ". Format: " + alan.Format;
                            }
                            break;
                        case BarkodSablonAlaniVeriTuru.SonraTarihKontrol:
                            var tarihDegerSonra = ParseDate(deger.Deger, alan.Format);
                            if (tarihDegerSonra == null)
                            {
                                deger.Hata += "(Sonra) Tarih kontrolü alanındaki değer tarihe dönüştürülemedi. Değer: " + deger.Deger + ". Format: " + alan.Format;
                            }
                            break;
                        case BarkodSablonAlaniVeriTuru.MalzemeBirimliBarkod:
                            var d = deger.Deger ?? string.Empty;
                            // Both the 27/28/29 prefix check and the 13-character minimum run, so
                            // a value like 3012 collects both messages.
                            if (!d.StartsWith("27") && !d.StartsWith("28") && !d.StartsWith("29"))
                            {
                                deger.Hata += "Barkod '27', '28' veya '29' ile başlamıyor. (Değer: " + d + "). ";
                                deger.Basarili = false;
                            }

                            if (d.Length < 13)
                            {
                                deger.Hata += $"Barkod 13 karakterden kısa. (Değer: {d}, Uzunluk: {d.Length})";
                                deger.Basarili = false;
                            }

                            break;
                    }
                }

                sonuc.Degerler.Add(deger);
            }

            return sonuc;
        }

        /// <summary>
        /// The null provider makes ParseExact use the current culture. Any exception, including one
        /// caused by a null or empty format, yields null instead of propagating.
        /// </summary>
        public static DateTime? ParseDate(string input, string format)
        {
            try
            {
                return DateTime.ParseExact(input, format, null);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Invariant culture fixes '.' as the decimal separator, so 12.5 parses while 12,5 does
        /// not. Signs, thousands separators and exponents are rejected because their styles are not
        /// enabled.
        /// </summary>
        public static double? ParseNumber(string input)
        {
            var styles = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowDecimalPoint;

            if (double.TryParse(input, styles, CultureInfo.InvariantCulture, out var result))
            {
                return result;
            }

            return null;
        }
    }
}
