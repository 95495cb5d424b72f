/*
 * Defines three short-backed options whose labels pair saving or not saving with dispatching or
 * not, and ties the type to EnumDisplayTypeConverter for conversion.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum TartiVeriKayit : short
    {
        [Display(Name = "Kaydet - Sevket")]
        KaydetVeSevket = 0,
        [Display(Name = "Kaydetme - Sevket")]
        KaydetmeVeSevket = 1,
        [Display(Name = "Kaydet - Sevketme")]
        Kaydet = 2,
    }
}
