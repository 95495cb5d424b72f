/*
 * Packaging modes for version-2 predefined packages. Value 2 is skipped, so MamulBilesen is 3 and
 * a cast from 2 matches no member.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum TanimliPaketV2PaketlemeTuru : short
    {
        [Display(Name = "Malzemeleri Paketle")]
        MalzemeleriPaketle = 0,
        [Display(Name = "Parça Bazlı Paketle")]
        ParcaBazliPaketle = 1,
        [Display(Name = "Mamul Bileşen")]
        MamulBilesen = 3
    }
}
