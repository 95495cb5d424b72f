using System;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX
{
    /// <summary>
    /// TimeSpan yapısı için extension metotlar.
    /// </summary>
    public static class TimeSpanExtensions
    {
        /// <summary>
        /// TimeSpan yapısını Türkçe zamanlama verisini string olarak döndürür.
        /// Örnek: 1 Gün 5 Saat 30 Dakika
        /// </summary>
        public static string ToStringTimeSpanTR(this TimeSpan ts)
        {
            // The output matches ToStringTR, including "0" for zero and an empty string for a span
            // under one second.
            if (ts.Ticks == 0) { return "0"; }
            string sign = ts.Ticks < 0 ? "- " : string.Empty;
            // TimeSpan.MinValue overflows in Math.Abs.
            ts = new TimeSpan(Math.Abs(ts.Ticks));

            List<string> parca = new List<string>();
            if (ts.Days > 0) { parca.Add(string.Format("{0} Gün", ts.Days)); }
            if (ts.Hours > 0) { parca.Add(string.Format("{0} Saat", ts.Hours)); }
            if (ts.Minutes > 0) { parca.Add(string.Format("{0} Dakika", ts.Minutes)); }
            if (ts.Seconds > 0) { parca.Add(string.Format("{0} Saniye", ts.Seconds)); }

            return sign + string.Join(" ", parca);
        }
    }
}
