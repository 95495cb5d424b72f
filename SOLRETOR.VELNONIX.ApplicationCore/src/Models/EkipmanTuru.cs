/*
 * Short-backed equipment kinds: mould (0), tip (1) and fixture (2), per the labels.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    using System.ComponentModel.DataAnnotations;
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;

    public enum EkipmanTuru : short
    {
        [Display(Name = "Kalıp")]
        Kalip = 0,
        [Display(Name = "Uç")]
        Uc = 1,
        [Display(Name = "Fikstür")]
        Fikstur = 2,
    }
}
