/*
 * Picks the field used to follow production output, or none.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum UretimCikisIzleme
    {
        /// <summary>
        /// Its label is empty, so the zero default shows as a blank choice.
        /// </summary>
        [Display(Name = "")]
        Bos = 0,
        [Display(Name = "Erp Hareket Özel Kod 2")]
        LogoHareketOzelKod2,
    }
}
