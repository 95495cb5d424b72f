/*
 * Sets whether entries and exits are made during shipment processes: to be done (0) or not to be
 * done (1), stored as a short.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum SevkSureclerindeGirisVeCikislar : short
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "Yapılacak")]           Yapilacak = 0,
        [Display(Name = "Yapılmayacak")]        Yapilmayacak = 1
    }
}
