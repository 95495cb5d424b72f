/*
 * Short enum of four sequential codes with Display labels; it types the ISLEM column of
 * UretimRotaOperasyonIstasyon, so a new row holds YeniUretim, the zero value, until it is set.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    /// <summary>
    /// Operasyon İşlem türünü temsil eden enum.
    /// </summary>
    public enum OperasyonIslemTuru : Int16
    {
        [Display(Name = "Yeni Üretim")]
        YeniUretim = 0x00,

        [Display(Name = "Revize (Tadilat)")]
        RevizeTadilat = 0x01,

        [Display(Name = "Revize (Tekrar Üretim)")]
        RevizeTekrarUretim = 0x02,

        [Display(Name = "İptal")]
        Iptal = 0x03
    }
}
