/*
 * Enum helpers driven by attributes. ToDisplayString and ToDescriptionString read the Display
 * attribute on the member that matches the value. VarsayilanAcikMi reports whether a
 * GirisYetkileri member has VarsayilanAcikAttribute. ToDayOfWeek shifts the Monday-based Gun
 * numbering onto DayOfWeek.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX
{
    public static class EnumExtensions
    {
        /// <summary>
        /// Enum içinde tanımlanmış Display attribıte una göre değer döndürür.
        /// </summary>
        public static string ToDisplayString(this System.Enum e)
        {
            var member = e.GetType().GetMember(e.ToString()).FirstOrDefault();
            // A value with no declared member, such as a cast integer, finds no member. The method
            // then returns the value's ToString text, for example "7".
            if (member == null) { return e.ToString(); }
            var display = member.GetCustomAttributes(typeof(DisplayAttribute), true).Cast<DisplayAttribute>().FirstOrDefault();
            if (display != null) { return display.Name; }
            return e.ToString();
        }

        /// <summary>
        /// Returns an empty string when there is no member, no Display attribute or no Description.
        /// </summary>
        public static string ToDescriptionString(this System.Enum e) => ((DisplayAttribute)e.GetType().GetMember(e.ToString()).FirstOrDefault()?.GetCustomAttributes(typeof(DisplayAttribute), true).Cast<DisplayAttribute>().FirstOrDefault())?.Description ?? string.Empty;
        public static bool VarsayilanAcikMi(this GirisYetkileri yetki)
        {
            var member = typeof(GirisYetkileri).GetMember(yetki.ToString()).FirstOrDefault();
            if (member == null) { return false; }
            // An undefined value has no member and returns false. Inherited attributes are not
            // considered.
            return member.GetCustomAttributes(typeof(VarsayilanAcikAttribute), false).Any();
        }

        /// <summary>
        /// Gun enum degerini .NET DayOfWeek uyumlu donusturur.
        /// Pazartesi=0 => Monday=1, Pazar=6 => Sunday=0
        /// </summary>
        /// <param name="gun">Donusturulecek gun.</param>
        /// <returns>DayOfWeek karsiligi.</returns>
        public static DayOfWeek ToDayOfWeek(this Gun gun)
        {
            // The value is shifted by one and wrapped modulo 7. For example, 2 gives (2+1)%7 = 3,
            // which is Wednesday.
            return (DayOfWeek)(((short)gun + 1) % 7);
        }
    }
}
