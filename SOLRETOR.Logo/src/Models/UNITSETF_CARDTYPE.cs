/*
 * Maps unit set card types to short codes, each carrying a Turkish display name for length, area,
 * volume, weight or material sets.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.Logo.Models
{
    /// <summary>
    /// Codes start at 1, so the default value 0 matches no named member.
    /// </summary>
    public enum UNITSETF_CARDTYPE : short
    {
        [Display(Name = "Uzunluk Birim Seti")]
        Uzunluk = 1,
        [Display(Name = "Alan Birim Seti")]
        Alan = 2,
        [Display(Name = "Hacim Birim Seti")]
        Hacim = 3,
        [Display(Name = "Ağırlık Birim Seti")]
        Agirlik = 4,
        [Display(Name = "Malzeme Birim Seti")]
        Malzeme = 5
    }
}
