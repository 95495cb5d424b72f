/*
 * Declares a two-value enum backed by a 16-bit short, giving each value a display name through the
 * Display attribute.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum UretimMamulTuru : short
    {
        [Display(Name = "Mamul")]
        Mamul = 0,

        [Display(Name = "Ek Mamul")]
        EkMamul = 1
    }
}
