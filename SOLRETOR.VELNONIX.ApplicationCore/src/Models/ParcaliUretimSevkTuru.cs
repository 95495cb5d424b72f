/*
 * What a partial production dispatch refers to: Sarf 0, Operasyon 1, Uretim 2.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum ParcaliUretimSevkTuru : short
    {
        [Display(Name = "Sarf")]
        Sarf = 0,
        [Display(Name = "Operasyon")]
        Operasyon = 1,
        [Display(Name = "Üretim")]
        Uretim = 2
    }
}
