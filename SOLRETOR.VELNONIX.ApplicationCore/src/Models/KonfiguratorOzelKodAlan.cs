/*
 * Lists five custom-code slots as short values 1 through 5, each with a Display name for selection
 * lists.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum KonfiguratorOzelKodAlan : short
    {
        /// <summary>
        /// Numbering starts at 1, so a default-initialised value of 0 matches no named member.
        /// </summary>
        [Display(Name = "Özel Kod 1")]
        OzelKod1 = 1,
        [Display(Name = "Özel Kod 2")]
        OzelKod2 = 2,
        [Display(Name = "Özel Kod 3")]
        OzelKod3 = 3,
        [Display(Name = "Özel Kod 4")]
        OzelKod4 = 4,
        [Display(Name = "Özel Kod 5")]
        OzelKod5 = 5
    }
}
