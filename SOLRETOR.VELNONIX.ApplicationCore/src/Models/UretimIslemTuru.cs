/*
 * Production operation kinds with Display labels but no TypeConverter, numbered implicitly 0 to 4,
 * so YeniUretim is both 0 and the default value.
 */
using System.ComponentModel.DataAnnotations;
using SOLRETOR.VELNONIX.ApplicationCore.Utils;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum UretimIslemTuru : short
    {
        [Display(Name = "Yeni Üretim")]
        YeniUretim,
        [Display(Name = "Revize (Tadilat)")]
        RevizeTadilat,
        [Display(Name = "Revize (Tekrar Üretim)")]
        RevizeTekrarUretim,
        [Display(Name = "Zayi")]
        Zayi,
        [Display(Name = "İptal")]
        Iptal
    }
}
