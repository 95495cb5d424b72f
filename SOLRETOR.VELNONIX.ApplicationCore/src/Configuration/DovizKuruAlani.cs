/*
 * Chooses which of four exchange-rate fields a setting refers to; the values run 0 to 3, one below
 * the number in each display name.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    /// <summary>
    /// No underlying type is given, so these values are int.
    /// </summary>
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum DovizKuruAlani
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "1.Tür")]                     Tur1     = 0,
        [Display(Name = "2.Tür")]                     Tur2     = 1,
        [Display(Name = "3.Tür")]                     Tur3     = 2,
        [Display(Name = "4.Tür")]                     Tur4     = 3
    }
}
