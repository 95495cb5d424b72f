/*
 * Two-member enumeration stored as short, with Display names Gün and Ay; Gun is 0 and so is the
 * default value.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum TartiTuketimTarihi : short
    {
        [Display(Name = "Gün")]
        Gun = 0,
        [Display(Name = "Ay")]
        Ay = 1
    }
}
