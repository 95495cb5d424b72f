/*
 * Material kind for an exit control form dispatch entry: raw material (0) or product (1).
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel.DataAnnotations;

    public enum CikisKontrolFormGirisiSevkMalzemeTuru : short
    {
        [Display(Name = "Hammadde")]
        Hammadde = 0,
        [Display(Name = "Mamül")]
        Mamul = 1,
    }
}
