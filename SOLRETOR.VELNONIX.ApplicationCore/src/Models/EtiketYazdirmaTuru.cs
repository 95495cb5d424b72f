/*
 * Short-backed label print targets: product (0, the default), component (1), serial/lot (2) or
 * package (3).
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel.DataAnnotations;

    public enum EtiketYazdirmaTuru : short
    {
        [Display(Name = "Mamul")]
        Mamul = 0,
        [Display(Name = "Bileşen")]
        Bilesen = 1,
        [Display(Name = "Seri/Lot")]
        SeriLot = 2,
        [Display(Name = "Paket")]
        Paket = 3,
    }
}
