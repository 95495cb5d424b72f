/*
 * Form entry result; Basarisiz is 0, so an unset result reads as failed.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

public enum KaliteKontrolFormGirisiSonuc : short
{
    [Display(Name = "Başarısız")]
    Basarisiz,

    [Display(Name = "Başarılı")]
    Basarili
}
