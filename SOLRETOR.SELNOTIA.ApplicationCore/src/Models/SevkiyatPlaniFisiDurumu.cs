/*
 * Two short-backed states with Display labels: Planlaniyor at 0, the default, and Planlandi at 1.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

public enum SevkiyatPlaniFisiDurumu : short
{
    [Display(Name = "Planlanıyor")]
    Planlaniyor = 0,
    [Display(Name = "Planlandı")]
    Planlandi = 1,
}
