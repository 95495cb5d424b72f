using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    /// <summary>
    /// Sevk ederken hangi sipariş türlerinin dahil edileceği
    /// </summary>
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum SevkEderkenTurSecimi : short
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "Tümü (Mamul, Sarf, Tüketim)")]     Tumu = 0,
        [Display(Name = "Mamul")]                            Mamul = 1,
        [Display(Name = "Sarf ve Fire")]                     SarfVeFire = 2
    }

}
