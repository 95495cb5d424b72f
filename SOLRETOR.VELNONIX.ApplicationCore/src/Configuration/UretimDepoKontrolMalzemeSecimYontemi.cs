/*
 * Material selection mode for production warehouse checks: barcode (0), manual entry (1), or both
 * through Tumu (2), numbered implicitly after 0.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum UretimDepoKontrolMalzemeSecimYontemi
    {
        [Display(Name = "Barkod")]
        Barkod = 0,
        [Display(Name = "Manuel Giriş")]
        ManuelGiris,
        [Display(Name = "Tümü")]
        Tumu,
    }
}
