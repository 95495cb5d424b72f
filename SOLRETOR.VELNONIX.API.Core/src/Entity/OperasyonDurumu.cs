/*
 * Short enum of four sequential codes, 0 to 3, with Display labels; it types the DRM column of
 * UretimRotaOperasyonIstasyon, so a new row's Durum is IptalEdildi, the zero value, until it is
 * set.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
public enum OperasyonDurumu : short
    {
        [Display(Name = "İptal edildi")]
        IptalEdildi = 0x0000,

        [Display(Name = "Başlatıldı")]
        Baslatildi = 0x0001,

        [Display(Name = "Tamamlandı")]
        Tamamlandi = 0x0002,

        [Display(Name = "Durduruldu")]
        Durduruldu = 0x0003,
    }
}
