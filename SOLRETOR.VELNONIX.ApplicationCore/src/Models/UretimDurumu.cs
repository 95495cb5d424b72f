/*
 * Production order state as a short. The default value 0 is Beklemede (waiting); the others are
 * started, completed and stopped.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum UretimDurumu : short
    {
        [Display(Name="Beklemede")]
        Beklemede = 0,
        [Display(Name="Başladı")]
        Basladi = 1,
        [Display(Name="Tamamlandı")]
        Tamamlandi = 2,
        [Display(Name="Durduruldu")]
        Durduruldu = 3
    }
}
