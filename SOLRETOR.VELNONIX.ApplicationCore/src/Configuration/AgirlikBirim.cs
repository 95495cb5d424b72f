/*
 * Weight units a setting can hold, stored as short values, with display names supplied through
 * EnumDisplayTypeConverter.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum AgirlikBirim : short
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "KG")]                  KG,
        /// <summary>
        /// LT takes the implicit value 1, after KG's 0.
        /// </summary>
        [Display(Name = "LT")]                  LT
    }
}
