/*
 * Material types as short in three numbered blocks with gaps between them; the first block runs
 * Tanimsiz 0, TicariMal 1, KarmaKoli 2, DepozitoluMal 3 and SabitKiymet 4.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum MalzemeTuru : short
    {
        [Display(Name = "")]
        Tanimsiz,
        [Display(Name = "Ticari Mal")]
        TicariMal,
        [Display(Name = "Karma Koli")]
        KarmaKoli,
        [Display(Name = "Depozitolu Mal")]
        DepozitoluMal,
        [Display(Name = "Sabit Kıymet")]
        SabitKiymet,
        /// <summary>
        /// Hammadde restarts the numbering at 10, so Yarimamul is 11, Mamul 12 and TüketimMali 13,
        /// leaving 5 to 9 unused.
        /// </summary>
        [Display(Name = "Hammadde")]
        Hammadde = 10,
        [Display(Name = "Yarımamul")]
        Yarimamul,
        [Display(Name = "Mamul")]
        Mamul,
        [Display(Name = "Tüketim Malı")]
        TüketimMali,

        /// <summary>
        /// A third block starts here: GenelMalzemeSinifi is 20 and TabloluMalzemeSinifi 21.
        /// </summary>
        [Display(Name = "Genel Malzeme Sınıfı")]
        GenelMalzemeSinifi = 20,
        [Display(Name = "Tablolu Malzeme Sınıfı")]
        TabloluMalzemeSinifi
    }
}
