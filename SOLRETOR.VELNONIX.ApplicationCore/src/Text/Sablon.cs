/*
 * Provides string helpers for template numbering: one increments a value with carry, and the other
 * extracts its trailing digit run.
 */
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.Text
{
    public static class Sablon
    {
        /// <summary>
        /// Works from the right like an odometer. 'Z', 'z' and '9' wrap to 'A', 'a' and '0' and
        /// carry left, while any other character takes the next code point and stops the carry.
        /// "A9Z" becomes "B0A", and "ZZ" becomes "AA" with no added position.
        /// </summary>
        public static string Artir(string deger)
        {
            if (deger is null)
            {
                throw new ArgumentNullException(nameof(deger));
            }

            string tut = string.Empty;
            bool artir = true;

            for (int i = deger.Length - 1; i >= 0; i--)
            {
                char karakter = deger[i];
                if (artir)
                {
                    switch (karakter)
                    {
                        case 'Z': karakter = 'A'; break;
                        case 'z': karakter = 'a'; break;
                        case '9': karakter = '0'; break;
                        default:
                            karakter++;
                            artir = false;
                            break;
                    }
                }
                tut = karakter + tut;
            }

            return tut;
        }

        /// <summary>
        /// "AB012" gives "012". Text not ending in an ASCII digit, empty text and null all give an
        /// empty string.
        /// </summary>
        public static string SondakiRakamlariAl(string deger)
        {
            if (string.IsNullOrEmpty(deger))
            {
                return deger ?? string.Empty;
            }

            int baslangic = deger.Length;
            while (baslangic > 0 && deger[baslangic - 1] >= '0' && deger[baslangic - 1] <= '9')
            {
                baslangic--;
            }

            return baslangic == deger.Length ? string.Empty : deger.Substring(baslangic);
        }
    }
}
