using System;

namespace System
{
    /// <summary>
    /// Holds approximate-equality checks for double values.
    /// </summary>
    public static class DoubleExtensions
    {
        /// <summary>
        /// İki double değerin verilen hassasiyet değerine göre yaklaşık eşit olup olmadığını kontrol eder.
        /// </summary>
        /// <param name="deger1">İlk karşılaştırılacak double değer.</param>
        /// <param name="deger2">İkinci karşılaştırılacak double değer.</param>
        /// <param name="hassasiyet">Ondalık basamak hassasiyeti.</param>
        /// <returns>Değerler belirlenen hassasiyetle eşitse 'true', değilse 'false'.</returns>
        public static bool YaklasikEsitMi(this double deger1, double deger2, int hassasiyet = 6)
        {
            // The tolerance is 10^-hassasiyet. For example, 6 gives 0.000001. The comparison is
            // strict, so a difference of exactly the tolerance counts as not equal.
            var tolerans = Math.Pow(10, -hassasiyet);
            return Math.Abs(deger1 - deger2) < tolerans;
        }
    }
}
