/*
 * Converts parameter values to strings and back. ConvertObjectToString writes enums as their
 * underlying number, bools as "1" or "0", and everything else through ToString with commas turned
 * into dots. ConvertStringToObject reverses this by target type, reading double and decimal in
 * en-US so the dot is the decimal separator.
 */
using System;
using System.Globalization;

namespace SOLRETOR.VELNONIX.ApplicationCore.Utils
{
    public static class ParameterTypeConverter
    {
        public static string ConvertObjectToString(object value)
        {
            // value must not be null, since GetType on null throws NullReferenceException.
            Type type = value.GetType();
            if (value is Enum)
            {
                Type underlyingType = Enum.GetUnderlyingType(type);
                // Enums backed by short are unboxed as short, and all others as int.
                if (underlyingType == typeof(short))
                    return ((short)value).ToString();
                else
                    return ((int)value).ToString();
            }
            else if (value is string)
            {
                return value.ToString();
            }
            else if (value is bool)
            {
                if (((bool)value) == true)
                    return "1";
                else
                    return "0";
            }
            else
                return value.ToString().Replace(",",".");
        }

        public static object ConvertStringToObject(string value, Type type)
        {
            if (type.IsEnum)
            {
                // Returns the underlying number, not a typed enum value.
                Type underlyingType = Enum.GetUnderlyingType(type);
                if (underlyingType == typeof(short))
                    return short.Parse(value);
                else
                    return int.Parse(value);
            }
            else if (type == typeof(string))
            {
                return value;
            }
            else if (type == typeof(bool))
            {
                // Only "1" gives true; "true" or "0" give false.
                if(value=="1")
                    return true;
                else
                    return false;
            }
            else if (type == typeof(short))
            {
                return short.Parse(value);
            }
            else if (type == typeof(int))
            {
                return int.Parse(value);
            }
            else if (type == typeof(long))
            {
                return long.Parse(value);
            }
            else if (type == typeof(double))
            {
                // Reads "3.5" as 3.5, matching the dots written by ConvertObjectToString.
                return Convert.ToDouble(value, new CultureInfo("en-US"));
            }
            else if (type == typeof(decimal))
            {
                return Convert.ToDecimal(value, new CultureInfo("en-US"));
            }
            else if (type == typeof(DateTime))
            {
                // Unlike the numeric branches, this parses with the current culture.
                return DateTime.Parse(value);
            }
            else
                return value;
        }

    
    }
}
