/*
 * Chooses between application and request log files; Uygulama is 0.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO;

public enum LogDosyasiTuru
{
    [Display(Name = "Uygulama Logları")]
    Uygulama,

    [Display(Name = "İstek Logları")]
    Istek
}
