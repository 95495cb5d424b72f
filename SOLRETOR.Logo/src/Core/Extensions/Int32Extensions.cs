using System;

namespace SOLRETOR.Logo.Core.Extensions
{
    public static class Int32Extensions
    {
        /// <summary>
        /// Logo'nun kendi iç formatında tutulan saat verisini .NET tipine dönüştürür.
        /// </summary>
        public static TimeSpan ToLogoTime(this Int32 time)
        {
            //Logo zaman bilgileri, bir int nesnesi içinde 16777216'lı (65536*256) bir değer,
            //65536'lı (256*256) bir değer, 256'lı bir değer ve bir son değer şeklinde iç içe geçmiş halde bulunuyor.
            //Bu değerleri int nesnesi içinden MOD alarak ve bölerek saat, dakika ve saniyeyi TimeSpan nesnesine atıyoruz.

            int Hours = (time / 16777216);
            int Minutes = ((time % 16777216) / 65536);
            int Seconds = (((time % 16777216) % 65536) / 256);
            return new TimeSpan(Hours, Minutes, Seconds);
        }
    }
}
