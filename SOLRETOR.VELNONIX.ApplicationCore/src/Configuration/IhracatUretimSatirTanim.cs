/*
 * Picks which movement special code field, 1 or 2, is used for export production lines; values
 * start at 1, so 0 has no member.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{

    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum IhracatUretimSatirTanim : short
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "Hareket Özel Kod 1")]  HareketOzelKod1 = 1,
        [Display(Name = "Hareket Özel Kod 2")]  HareketOzelKod2 = 2
    }
}
