/*
 * Referans is 1 and Onayli is 2; the default 0 has no member.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum NumuneTuru : short
    {
        [Display(Name = "Referans")]
        Referans = 1,
        [Display(Name = "Onaylı")]
        Onayli
    }
}
