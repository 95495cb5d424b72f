/*
 * On production completion, the date-time is asked for (0, the default), updated (1), or left
 * unchanged (Guncelleme, 2).
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum UretimTamamlamadaTarihSaatDurumu
    {
        [Display(Name = "Sor")]
        Sor = 0,
        [Display(Name = "Güncelle")]
        Guncelle,
        [Display(Name = "Güncelleme")]
        Guncelleme,
    }
}
