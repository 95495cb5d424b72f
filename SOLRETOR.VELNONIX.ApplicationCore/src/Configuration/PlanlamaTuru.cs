/*
 * Two-state planning status enum; each member's Display attribute holds its Turkish display name.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum PlanlamaTuru
    {
        /// <summary>
        /// Declaration order gives Planlaniyor the underlying value 0 and Planlandi 1.
        /// </summary>
        [Display(Name = "Planlanıyor")]
        Planlaniyor,

        [Display(Name = "Planlandı")]
        Planlandi,
    }
}
