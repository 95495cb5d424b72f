/*
 * Partial production line kind as short: Mamul 0, EkMamul 1, Sarf 2, Fire 3, Tuketim 4; the first
 * two have the same values as in MamulTuru.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum ParcaliUretimTur : short
    {
        [Display(Name = "Mamul")]
        Mamul = 0,
        [Display(Name = "Ek Mamul")]
        EkMamul = 1,
        [Display(Name = "Sarf")]
        Sarf = 2,
        [Display(Name = "Fire")]
        Fire = 3,
        [Display(Name = "Tüketim")]
        Tuketim = 4
    }
}
