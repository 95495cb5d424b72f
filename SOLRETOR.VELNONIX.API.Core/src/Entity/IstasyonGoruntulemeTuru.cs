/*
 * Short enum of three codes, 0 to 2, each with a Display label; UretimRotaOperasyonIstasyon stores
 * it in column START.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    public enum IstasyonGoruntulemeTuru : short
    {
        [Display(Name = "Görüntülenmez")]
        Goruntulenmez = 0x00,

        [Display(Name = "Hemen Görüntülenir")]
        HemenGoruntulenir = 0x01,

        [Display(Name = "Seçilen Tarihte Görüntülenir")]
        SecilenTarihteGoruntulenir = 0x02
    }
}
