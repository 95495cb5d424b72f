/*
 * Direction of calculation: consumption from product is 0 and the default, product from
 * consumption is 1.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum MamulSarfHesaplamaYonu : short
    {
        [Display(Name = "Mamulden Sarf Hesapla")]
        MamuldenSarfHesapla = 0,
        [Display(Name = "Sarftan Mamul Hesapla")]
        SarftanMamulHesapla = 1
    }
}
