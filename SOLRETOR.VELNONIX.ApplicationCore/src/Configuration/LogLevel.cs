/*
 * Log severity levels from Debug to Error, with implicit int values 0 to 3 that rise with
 * severity.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{

    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum LogLevel : int
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "Debug")]   DEBUG,
        [Display(Name = "Info")]    INFO,
        [Display(Name = "Warning")] WARN,
        [Display(Name = "Error")]   ERROR,
    }

}
