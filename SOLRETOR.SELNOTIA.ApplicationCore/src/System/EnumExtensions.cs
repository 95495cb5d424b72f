/*
 * Enum helpers that convert between enum types by numeric value and read a member's
 * DisplayAttribute name.
 */
using System.ComponentModel.DataAnnotations;

namespace System;

public static class EnumExtensions
{
    public static T Cast<T>(this Enum enumValue)
    {
        // Goes through the number's text, so a value that T does not define still parses; for
        // example, 7 gives (T)7.
        String val = Convert.ToInt64(enumValue).ToString();
        return (T) Enum.Parse(typeof(T), val);
    }

    public static string ToDisplayString(this Enum e)
    {
        var member = e.GetType().GetMember(e.ToString()).FirstOrDefault();
        if (member == null)
        {
            return e.ToString();
        }

        var attri = member.GetCustomAttributes(typeof(DisplayAttribute), true)
            .Cast<DisplayAttribute>()
            .FirstOrDefault();

        return attri?.Name ?? e.ToString();
    }
}
