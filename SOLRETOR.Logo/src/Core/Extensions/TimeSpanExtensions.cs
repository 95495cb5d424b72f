using System;

namespace SOLRETOR.Logo.Core.Extensions
{
    public static class TimeSpanExtensions
    {
        /// <summary>
        /// .NET tipindeki saat verisini Logo'nun kendi iç formatına dönüştürür.
        /// </summary>
        public static Int32 ToLogoInt32(this TimeSpan time)
        {
            //Logo saat bilgilerini PLU olarak tutuyor fakat bazı sorgu ekranlarında Double,Int veya Float olarak karşımıza çıkıyor.
            //Bu formata geçirmek için çeşitli işlemler gerekiyor. Şu an çalışan bir dönüştürme aşağıda.
            return ((time.Hours * 65536) * 256) + ((time.Minutes * 256) * 256) + (time.Seconds * 256);
        }
    }
}
