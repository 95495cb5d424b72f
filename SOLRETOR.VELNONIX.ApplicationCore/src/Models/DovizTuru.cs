/*
 * Short-backed currency choices with sparse values (0, 1, 20, 160); YerelParaBirimi (0) is the
 * local currency and the default.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel.DataAnnotations;

    public enum DovizTuru : short
    {
        [Display(Name = "Yerel Para Birimi")]
        YerelParaBirimi = 0,
        [Display(Name = "USD")]
        USD = 1,
        [Display(Name = "EUR")]
        EUR = 20,
        [Display(Name = "TRY")]
        TRY = 160,
    }

}
