using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// State of one route operation (URTROY/RECETEROY DRM column). The column is the one IsEmri
    /// reads as IsEmriDurumu, so the values follow IsEmriDurumu.
    /// </summary>
    public enum OperasyonDurumu : short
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
        Park = 4
    }
}
