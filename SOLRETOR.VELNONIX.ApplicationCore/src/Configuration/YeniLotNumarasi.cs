/*
 * Source of a new lot number: continue from the last number (0), use the production number (1), or
 * generate a date-based number with a three-digit counter (2).
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;

    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum YeniLotNumarasi
    {
        [Display(Name = "Son Numara")]
        SonNumara = 0,
        [Display(Name = "Üretim Numarası")]
        UretimNumarasi = 1,
        [Display(Name = "Otomatik Numara (yyyy-aa-gg-001)")]
        OtomatikNumara = 2,
    }

}
