/*
 * Prepares text for single-quoted SQL literals by doubling quotes. The LIKE variant also turns *
 * wildcards into %.
 */
using System;

namespace SOLRETOR.Logo.Core.Sql
{
    public class ParameterHelper
    {
        public string EscapeString(string value)
        {
            Check.NotNull(value, "value");

            return value.Replace("'", "''");
        }

        public string EscapeLikeString(string value)
        {
            Check.NotNull(value, "value");

            value = EscapeString(value);
            value = value.Replace("*", "%");
            return value;
        }
    }
}
