/*
 * Default content to add to a V2 package: products or consumption items, with Bos (0) as the
 * default placeholder. Conversions go through EnumDisplayTypeConverter.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using SOLRETOR.VELNONIX.ApplicationCore.Utils;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum TanimliPaketV2VarsayilanIcerikTuru : short
    {
        [Display(Name = "")]
        Bos = 0, // Arayüze opsiyon olarak konulmayacak ama placeholder modelde kullanılacak

        [Display(Name = "Mamulleri Ekle")]
        Mamul = 1,

        [Display(Name = "Sarfları Ekle")]
        Sarflari = 2
    }
}
