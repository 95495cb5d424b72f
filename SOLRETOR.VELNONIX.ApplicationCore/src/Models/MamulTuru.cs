/*
 * The main product Mamul is 0 and the default; EkMamul, the additional product, is 1.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum MamulTuru : short
    {
        [Display(Name = "Mamul")]
        Mamul = 0,
        [Display(Name = "Ek Mamul")]
        EkMamul = 1
    }
}
