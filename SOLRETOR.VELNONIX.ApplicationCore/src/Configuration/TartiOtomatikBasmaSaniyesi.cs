/*
 * Offers a choice of one to ten seconds, stored as short, where each member's numeric value equals
 * its seconds, e.g. Sn3 = 3 with the Display name "3 Sn".
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum TartiOtomatikBasmaSaniyesi : short
    {
        /// <summary>
        /// No member has the value 0, so default(TartiOtomatikBasmaSaniyesi) is not a named member
        /// and has no Display name.
        /// </summary>
        [Display(Name = "1 Sn")]
        Sn1 = 1,
        [Display(Name = "2 Sn")]
        Sn2 = 2,
        [Display(Name = "3 Sn")]
        Sn3 = 3,
        [Display(Name = "4 Sn")]
        Sn4 = 4,
        [Display(Name = "5 Sn")]
        Sn5 = 5,
        [Display(Name = "6 Sn")]
        Sn6 = 6,
        [Display(Name = "7 Sn")]
        Sn7 = 7,
        [Display(Name = "8 Sn")]
        Sn8 = 8,
        [Display(Name = "9 Sn")]
        Sn9 = 9,
        [Display(Name = "10 Sn")]
        Sn10 = 10
    }
}
