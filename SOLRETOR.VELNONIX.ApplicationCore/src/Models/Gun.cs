/*
 * Weekdays backed by short, from Monday (Pazartesi) at 0 through Sunday (Pazar) at 6.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// System.DayOfWeek numbers Sunday as 0 and Monday as 1, so a direct cast between the two
    /// shifts every day.
    /// </summary>
    public enum Gun : short
    {
        [Display(Name = "Pazartesi")]
        Pazartesi = 0,
        [Display(Name = "Salı")]
        Sali = 1,
        [Display(Name = "Çarşamba")]
        Carsamba = 2,
        [Display(Name = "Perşembe")]
        Persembe = 3,
        [Display(Name = "Cuma")]
        Cuma = 4,
        [Display(Name = "Cumartesi")]
        Cumartesi = 5,
        [Display(Name = "Pazar")]
        Pazar = 6
    }
}
