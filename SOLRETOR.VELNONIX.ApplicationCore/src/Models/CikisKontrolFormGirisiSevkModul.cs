/*
 * Module an exit control form dispatch entry comes from: the project module (0) or production (1).
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel.DataAnnotations;

    public enum CikisKontrolFormGirisiSevkModul : short
    {
        [Display(Name = "SOLRETOR Proje")]
        SOLRETORProje = 0,
        [Display(Name = "Üretim")]
        Uretim = 1,
    }
}
