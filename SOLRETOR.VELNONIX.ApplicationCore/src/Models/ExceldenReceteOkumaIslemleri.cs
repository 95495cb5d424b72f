/*
 * Two short-backed enums with Display names and implicit values: the Excel row kind (Mamul 0, Sarf
 * 1, Masraf 2) and the direction of the quantity calculation.
 */
#nullable disable

using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum ExceldenReceteSatirTuru : short
    {
        [Display(Name = "Mamul")]
        Mamul,
        [Display(Name = "Sarf")]
        Sarf,
        [Display(Name = "Masraf")]
        Masraf
    }

    public enum MamulSarfHesapSec : short
    {
        [Display(Name = "Mamulden Sarf Hesapla")]
        MamuldenSarfHesapla,
        [Display(Name = "Sarftan Mamul Hesapla")]
        SarftanMamulHesapla
    }
}
