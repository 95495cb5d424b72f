/*
 * Rejection outcome for partial production as short: none is 0 and the default, rework 1,
 * re-production 2, scrap 3.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum ParcaliUretimRetTuru : short
    {
        [Display(Name = "Ret Yok")]
        RetYok = 0,
        [Display(Name = "Tadilat")]
        Tadilat = 1,
        [Display(Name = "Tekrar Üretim")]
        TekrarUretim = 2,
        [Display(Name = "Zayi")]
        Zayi = 3
    }
}
