/*
 * Exit control form entry kinds: project or production, each for dispatch (0, 1) or packaging (2,
 * 3); the first two values match CikisKontrolFormGirisiSevkModul.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel.DataAnnotations;

    public enum CikisKontrolFormGirisiTuru : short
    {
        [Display(Name = "SOLRETOR Proje (Sevk)")]
        SOLRETORProje = 0,
        [Display(Name = "Üretim (Sevk)")]
        Uretim = 1,
        [Display(Name = "SOLRETOR Proje (Paketleme)")]
        SOLRETORProjePaketleme = 2,
        [Display(Name = "Üretim (Paketleme)")]
        UretimPaketleme = 3,
    }
}
