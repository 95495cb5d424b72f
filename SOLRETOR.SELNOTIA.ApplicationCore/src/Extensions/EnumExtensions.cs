using System;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Extensions
{
    public static class EnumExtensions
    {
        /// <summary>
        /// Cast enum with data to another enum with data
        /// </summary>
        /// <typeparam name="T">Type of Enum to cast to</typeparam>
        /// <param name="enumValue">Enum value to cast</param>
        /// <returns>Enum casted to T</returns>
        public static T Cast<T>(this Enum enumValue)
        {
            // Goes through Int64 so any underlying integer type works; a ulong value above
            // Int64.MaxValue throws OverflowException.
            string enumStringValue = Convert.ToInt64(enumValue).ToString();
            // A numeric string parses even when T defines no member with that number.
            return (T)Enum.Parse(typeof(T), enumStringValue);
        }
    }
}
