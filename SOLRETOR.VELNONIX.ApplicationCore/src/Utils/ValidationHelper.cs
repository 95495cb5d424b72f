/*
 * Reports whether a value's string form parses as a double under the current culture; null gives
 * false.
 */
using System;
using System.Globalization;

namespace SOLRETOR.VELNONIX.ApplicationCore.Utils
{
    public static class ValidationHelper
    {
        public static bool IsNumeric(object value)
        {
            return value != null && double.TryParse(Convert.ToString(value), NumberStyles.Any, CultureInfo.CurrentCulture, out double _);
        }
    }
}
