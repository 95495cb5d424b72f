/*
 * Turns the public properties of an object into a URL-encoded query string, reading them by
 * reflection on the declared type T and formatting each value through ToQueryStringValue. Generic
 * collections repeat their key once per item, and single values get one key each.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Web;

namespace SOLRETOR.VELNONIX.API.SDK.Http
{
    public static class QueryStringHelper
    {
        public static string ConvertToQueryString<T>(T obj)
            where T : class
        {
            if (obj == null)
                return string.Empty;

            // Reads the properties of the compile-time type T, so properties that exist only on a
            // runtime subclass of T are not included.
            var properties = typeof(T).GetProperties();
            var queryParameters = HttpUtility.ParseQueryString(string.Empty);

            foreach (var property in properties)
            {
                var value = property.GetValue(obj);
                if (value == null)
                    continue;

                // A string is IEnumerable but not generic, so it takes the single-value branch. A
                // List<int> named Ids holding 1 and 2 comes out as Ids=1&Ids=2, because Add
                // appends where the indexer replaces.
                if (property.PropertyType.IsGenericType
                    && typeof(IEnumerable).IsAssignableFrom(property.PropertyType))
                {
                    var _ = property.PropertyType.GetGenericArguments()[0];

                    foreach (var item in (IEnumerable)value)
                    {
                        queryParameters.Add(property.Name, ToQueryStringValue(item));
                    }
                }
                else
                {
                    queryParameters[property.Name] = ToQueryStringValue(value);
                }
            }

            // The collection from ParseQueryString URL-encodes keys and values when turned into a
            // string; an object whose properties are all null yields an empty string.
            return queryParameters.ToString();
        }

        private static string ToQueryStringValue(object obj)
        {
            if (obj == null)
                return string.Empty;

            if (obj is string s)
                return s;

            // Lowercase on purpose, since bool.ToString would give True and False.
            if (obj is bool b)
                return b ? "true" : "false";

            if (obj is DateTime dt)
                return dt.ToUniversalTime().ToString("o", CultureInfo.InvariantCulture);

            if (obj is short i16)
                return i16.ToString();

            if (obj is int i32)
                return i32.ToString();

            if (obj is long i64)
                return i64.ToString();

            // A fixed en-US culture writes 1.5 with a point whatever the thread's culture is.
            if (obj is double d)
                return d.ToString(new CultureInfo("en-US"));

            // Enums are sent as their numeric value, so a member whose value is 2 is sent as 2,
            // not by name.
            if (obj is Enum e)
                return Convert.ToInt64(e).ToString();

            return null;
        }
    }
}
