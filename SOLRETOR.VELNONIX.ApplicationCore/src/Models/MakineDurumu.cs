/*
 * Machine states as short; the values skip 2, so Durdu is 3 and a value of 2 maps to no member.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum MakineDurumu : short
    {
        [Display(Name = "Bekliyor")]
        Bekliyor = 0,
        [Display(Name = "Başladı")]
        Basladi = 1,
        [Display(Name = "Durdu")]
        Durdu = 3
    }
}
