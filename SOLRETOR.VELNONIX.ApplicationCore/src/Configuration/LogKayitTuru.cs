/*
 * Chooses where log records go: nowhere, to a file or to the database, as int values 0, 1 and 2,
 * with Kaydetme meaning no saving.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{

    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum LogKayitTuru : int
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "Kaydetme")]            Kaydetme = 0,
        [Display(Name = "Dosyaya Kaydet")]      DosyayaKaydet = 1,
        [Display(Name = "Veritabanına Kaydet")] VeritabaninaKaydet = 2,
    }
}
