/*
 * Duration unit: hours (1), minutes (2) or seconds (3); the default 0 is not a member.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum SureBirimi : short
    {
        [Display(Name="Saat")]
        Saat = 1,
        [Display(Name="Dakika")]
        Dakika = 2,
        [Display(Name="Saniye")]
        Saniye = 3
    }
}
