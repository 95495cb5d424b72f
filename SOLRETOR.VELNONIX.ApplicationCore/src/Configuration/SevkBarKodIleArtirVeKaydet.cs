/*
 * When shipping by barcode, either save quickly (0) or only increase the quantity (1), stored as a
 * short.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum SevkBarKodIleArtirVeKaydet : short
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "Hızlı Kaydet")]            HizliKaydet = 0,
        [Display(Name = "Sadece Artır")]            SadeceArtir = 1
    }
}
