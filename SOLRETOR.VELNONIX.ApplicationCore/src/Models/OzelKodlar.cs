/*
 * Custom-code fields as short: 1 to 3 are general codes and 4 to 6 are equipment codes, so 4 and 5
 * do not mean what they mean in KonfiguratorOzelKodAlan.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum OzelKodlar : short
    {
        [Display(Name = "Özel Kod 1")]
        OzelKod1 = 1,
        [Display(Name = "Özel Kod 2")]
        OzelKod2 = 2,
        [Display(Name = "Özel Kod 3")]
        OzelKod3 = 3,
        [Display(Name = "Ekipman Özel Kod 1")]
        EkipmanOzelKod1 = 4,
        [Display(Name = "Ekipman Özel Kod 2")]
        EkipmanOzelKod2 = 5,
        [Display(Name = "Ekipman Grup Kod")]
        EkipmanGrupKod = 6
    }
}
