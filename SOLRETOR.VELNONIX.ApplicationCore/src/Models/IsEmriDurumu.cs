/*
 * Six short-backed states numbered 0 to 5, labelled waiting, started, completed, stopped, park and
 * station closed. Beklemede at 0 is what an unset field holds.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum IsEmriDurumu : short
    {
        [Display(Name = "Beklemede")]
        Beklemede = 0,

        [Display(Name = "Başladı")]
        Basladi = 1,

        [Display(Name = "Tamamlandı")]
        Tamamlandi = 2,

        [Display(Name = "Durduruldu")]
        Durduruldu = 3,

        [Display(Name = "Park")]
        Park = 4,

        [Display(Name = "İstasyon Kapalı")]
        IstasyonKapali = 5
    }
}
