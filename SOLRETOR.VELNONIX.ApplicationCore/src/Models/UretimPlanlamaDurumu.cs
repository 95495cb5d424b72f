/*
 * Planning state, int-based: Planlaniyor (0, the default) while planning is under way, and
 * Planlandi (1) once it is planned.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum UretimPlanlamaDurumu : int
    {
        [Display(Name="Planlanıyor")]
        Planlaniyor = 0,
        [Display(Name="Planlandı")]
        Planlandi = 1
    }
}
