/*
 * Selects the Yacici working system: web socket reading (0) or a scale system (1), per the labels;
 * short-backed with an explicit 0.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum YaciciCalismaSistemi : short
    {
        [Display(Name = "SOLRETOR Web Socket Okuma")]
        SOLRETORWebSocketOkuma = 0,
        [Display(Name = "DIGI Terazi Sistemi")]
        DIGITeraziSistemi,
    }

}
