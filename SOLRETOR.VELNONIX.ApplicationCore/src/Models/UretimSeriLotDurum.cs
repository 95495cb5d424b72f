/*
 * State of a serial or lot number within production: waiting (0, the default), in production,
 * completed, or removed from production (3).
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum UretimSeriLotDurum : short
    {
        [Display(Name="Beklemede")]
        Beklemede = 0,
        [Display(Name="Üretimde")]
        Uretimde = 1,
        [Display(Name="Tamamlandı")]
        Tamamlandi = 2,
        [Display(Name="Üretimden Çıkarıldı")]
        UretimdenCikarildi = 3
    }
}
