/*
 * Short-backed input kind: standard input (0, the default) or main input (1).
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel.DataAnnotations;

    public enum GirdiTur : short
    {
        [Display(Name = "Standart Girdi")]
        StandartGirdi = 0,
        [Display(Name = "Ana Girdi")]
        AnaGirdi = 1,
    }
}
