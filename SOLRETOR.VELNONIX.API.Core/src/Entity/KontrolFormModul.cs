/*
 * Int16 enum of four sequential codes, 0 to 3, each with a Display label; unlike FormTanimModul it
 * has no Flags attribute, so its values are not meant to be combined.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    public enum KontrolFormModul : Int16
    {
        [Display(Name = "Sipariş")]
        Siparis = 0x0,
        [Display(Name = "Üretim")]
        Uretim = 0x1,
        [Display(Name = "Sipariş Paketleme")]
        SiparisPaketleme = 0x0002,
        [Display(Name = "Üretim Paketleme")]
        UretimPaketleme = 0x3
    }
}
