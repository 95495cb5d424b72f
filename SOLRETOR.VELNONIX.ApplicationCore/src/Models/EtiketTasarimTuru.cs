/*
 * Label design kinds: product (0), packaging (1), serial/lot (2) and custom (3); int-backed,
 * unlike the short-backed EtiketYazdirmaTuru listing similar targets.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel.DataAnnotations;

    public enum EtiketTasarimTuru
    {
        [Display(Name = "Mamul Etiketi")]
        Mamul = 0,
        [Display(Name = "Paketleme Etiketi")]
        Paketleme = 1,
        [Display(Name = "Seri/Lot Etiketi")]
        SeriLot = 2,
        [Display(Name = "Özel Etiket")]
        Ozel = 3,
    }
}
