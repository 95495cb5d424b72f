/*
 * Source kind as short: none is 0 and the default, slip 1, card 2.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum OzellikKaynakTuru : short
    {
        [Display(Name = "")]
        Yok = 0,
        [Display(Name = "Fiş")]
        Fis = 1,
        [Display(Name = "Kart")]
        Kart = 2
    }
}
