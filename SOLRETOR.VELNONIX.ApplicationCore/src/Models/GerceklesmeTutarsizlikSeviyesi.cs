/*
 * Severity of a realization inconsistency: warning (0) or critical (1); the zero default is the
 * milder level.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel.DataAnnotations;

    public enum GerceklesmeTutarsizlikSeviyesi : short
    {
        [Display(Name = "Uyarı")]
        Uyari = 0,
        [Display(Name = "Kritik")]
        Kritik = 1,
    }
}
