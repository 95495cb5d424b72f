/*
 * Two-member enumeration stored as short, with Display names Evet and Hayır; Evet is 0, so a
 * default value reads as Evet.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum SevkGerceklesmesi : short
    {
        [Display(Name = "Evet")]
        Evet = 0,
        [Display(Name = "Hayır")]
        Hayir = 1
    }
}
