/*
 * Five short-backed kinds numbered 0 to 4, labelled new production, two revise variants
 * (alteration and reproduction), scrap and cancel. YeniUretim is the default.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum IsEmriIslemTuru : short
    {
        [Display(Name = "Yeni Üretim")]
        YeniUretim = 0,
        [Display(Name = "Revize (Tadilat)")]
        RevizeTadilat = 1,
        [Display(Name = "Revize (Tekrar Üretim)")]
        RevizeTekrarUretim = 2,
        [Display(Name = "Zayi")]
        Zayi = 3,
        [Display(Name = "İptal")]
        Iptal = 4
    }
}
