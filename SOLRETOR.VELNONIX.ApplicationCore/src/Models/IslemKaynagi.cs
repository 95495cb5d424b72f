/*
 * Seven short-backed origins, from Bilinmiyor at 0, the default, through desktop, web, Android,
 * API and ERP to automatic processing at 6.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum IslemKaynagi : short
    {
        [Display(Name = "Bilinmiyor")]
        Bilinmiyor = 0,
        [Display(Name = "Masaüstü")]
        Masaustu = 1,
        [Display(Name = "Web")]
        Web = 2,
        [Display(Name = "Android")]
        Android = 3,
        [Display(Name = "API")]
        Api = 4,
        [Display(Name = "ERP")]
        Erp = 5,
        [Display(Name = "Otomatik İşlem")]
        Otomatik = 6,
    }
}
