/*
 * Data type of a measure as short: text 0, integer 1, decimal 2, option list 3.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum OlcuTuru : short
    {
        [Display(Name = "Yazı")]
        Yazi = 0,
        [Display(Name = "Tam Sayı")]
        TamSayi = 1,
        [Display(Name = "Virgüllü Sayı")]
        VirgulluSayi = 2,
        [Display(Name = "Seçenek")]
        Secenek = 3
    }
}
