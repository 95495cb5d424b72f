using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    /// <summary>
    /// Seçili olan kayırlarda (Grid veya Barkod) sipariş seçilemez ise, 
    /// hangi tür var ise rastgele onu getirsin yaklaşımında
    /// </summary>
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum SevkSeciliMalzemeTuru : int
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "Mamul")]               Mamul = 0,
        [Display(Name = "Sarf")]                Sarf = 1,
        [Display(Name = "Fire")]                Fire = 2,
        [Display(Name = "Tüketim")]             Tuketim = 3
    }
}
