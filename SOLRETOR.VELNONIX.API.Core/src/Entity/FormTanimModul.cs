/*
 * Flags enum whose members use the bits 1, 4 and 8, so values combine with OR; for example
 * GenelBilgiler | Sevk stores as 5, and Hicbiri is 0.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    [Flags]
    public enum FormTanimModul
    {
        [Display(Name = "Hiçbiri")]
        Hicbiri = 0x0,
        [Display(Name = "Genel Bilgiler")]
        GenelBilgiler = 0x0000_0001,
        [Display(Name = "Sevk")]
        Sevk = 0x0000_0004,
        [Display(Name = "Kargo Bilgileri")]
        KargoBilgileri = 0x0000_0008
    }
}
