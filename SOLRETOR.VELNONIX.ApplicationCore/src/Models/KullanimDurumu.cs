/*
 * Usage status as short, with Aktif as 0 and therefore the default, and KullanimDisi as 1.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum KullanimDurumu : short
    {
        [Display(Name = "Aktif")]
        Aktif = 0,
        [Display(Name = "Kullanım Dışı")]
        KullanimDisi = 1
    }
}
