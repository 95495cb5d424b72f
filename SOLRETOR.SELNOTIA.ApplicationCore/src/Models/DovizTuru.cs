/*
 * Currency choices with explicit, non-contiguous backing values; only 0, 1, 20 and 160 are named
 * members.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

public enum DovizTuru : short
{
    [Display(Name = "Yerel Para Birimi")]
    YerelParaBirimi,

    [Display(Name = "USD")]
    USD = 1,

    [Display(Name = "EUR")]
    EUR = 20,

    [Display(Name = "TRY")]
    TRY = 160
}
