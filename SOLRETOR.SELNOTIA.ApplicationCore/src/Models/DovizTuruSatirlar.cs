/*
 * Currency options for line amounts, numbered 0 to 4 in order; the first four share names and
 * values with DovizTuruGenel.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

public enum DovizTuruSatirlar : short
{
    [Display(Name = "Yerel Para Birimi")]
    YerelParaBirimi,

    [Display(Name = "Raporlama Dövizi")]
    RaporlamaDovizi,

    [Display(Name = "İşlem Dövizi")]
    IslemDovizi,

    [Display(Name = "EURO")]
    EURO,

    [Display(Name = "Fiyatlandırma Dövizi")]
    FiyatlandirmaDovizi
}
