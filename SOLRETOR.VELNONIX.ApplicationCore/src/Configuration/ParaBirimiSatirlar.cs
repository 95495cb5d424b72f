/*
 * Chooses the currency used on lines: local (0) or foreign (2); value 1 is skipped, so a stored 1
 * maps to no member.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum ParaBirimiSatirlar : int
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "Yerel Para Birimi")]       YerelParaBirimi = 0,
        [Display(Name = "Dövizli Para Birimi")]     DovizliParaBirimi = 2
    }
}
