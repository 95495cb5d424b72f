/*
 * Default package type for V2 packages, with Bos (0) as the placeholder. Unlike the neighbouring
 * enums, its base type is int, so its values are 32-bit.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using SOLRETOR.VELNONIX.ApplicationCore.Utils;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum TanimliPaketV2VarsayilanPaketTuru : int
    {
        [Display(Name = "Boş")]
        Bos = 0, // Arayüze opsiyon olarak konulmayacak ama placeholder modelde kullanılacak

        [Display(Name = "Standart Paket")]
        StandartPaket = 1,

        [Display(Name = "Malzeme Paketi")]
        MamulPaketi = 2
    }
}
