/*
 * Scope of the production warehouse check: off (0), only selected productions (1), or all
 * productions (2); later members take implicit consecutive values.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum UretimDepoKontrolu
    {
        [Display(Name = "Yapılmayacak")]
        Yapilmayacak = 0,
        [Display(Name = "Seçili Üretimler")]
        SeciliUretimler,
        [Display(Name = "Tüm Üretimler")]
        TumUretimler,
    }
}
