/*
 * Flags for which side a production check covers. Hammadde | Mamul gives 3, meaning both, and Yok
 * (0) means none.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models {
    [Flags]
    public enum UretimKontrolBirimi : short
    {
        [Display(Name="Yok")]
        Yok = 0,
        [Display(Name="Hammadde")]
        Hammadde = 1,
        [Display(Name="Mamul")]
        Mamul = 2,
    }
}
