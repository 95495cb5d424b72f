/*
 * Short-backed choice of which number feeds the tracking-number template: the production number
 * (0) or the main production number (1).
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum UretimIzlemeNoTaslak : short
    {
        [Display(Name = "Üretim Numarası")]
        UretimNo = 0,
        [Display(Name = "Ana Üretim Numarası")]
        AnaUretimNo = 1,
    }
}
