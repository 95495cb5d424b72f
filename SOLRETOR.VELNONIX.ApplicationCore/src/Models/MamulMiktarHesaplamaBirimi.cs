/*
 * Unit for product quantity: stock unit is 0 and the default, square metres 1, cubic metres 2.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum MamulMiktarHesaplamaBirimi : short
    {
        [Display(Name = "Stok Birimi")]
        StokBirimi = 0,
        [Display(Name = "m²")]
        M2 = 1,
        [Display(Name = "m³")]
        M3 = 2
    }
}
