/*
 * Three choices for product consumption calculation: Guncelle (0), Sor (1) and Guncelleme (2),
 * each with its own display name.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum MamulSarfHesaplamaTuru : int
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "Güncelle")]            Guncelle = 0,
        [Display(Name = "Sor")]                 Sor = 1,
        [Display(Name = "Güncelleme")]          Guncelleme = 2
    }
}
