/*
 * Yes/no option stored as int where, unlike the short Evet/Hayir enums beside it, Hayir is 0 and
 * Evet is 1.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum MamulBirimToplamMaaliyetDurum : int
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "Hayır")]               Hayir = 0,
        [Display(Name = "Evet")]                Evet = 1
    }
}
