/*
 * Priority levels from low to critical with implicit values 0 to 3, so comparing the numbers
 * follows priority order.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum MakineEkipmanOncelik : short
    {
        [Display(Name = "Düşük")]
        Dusuk,
        [Display(Name = "Orta")]
        Orta,
        [Display(Name = "Yüksek")]
        Yuksek,
        [Display(Name = "Kritik")]
        Kritik
    }
}
