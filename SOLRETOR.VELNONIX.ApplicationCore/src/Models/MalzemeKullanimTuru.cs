/*
 * Marks a material as Mamul, which is 0 and the default, or Sarf, which is 1.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum MalzemeKullanimTuru : short
    {
        [Display(Name = "Mamul")]
        Mamul = 0,
        [Display(Name = "Sarf")]
        Sarf = 1
    }
}
