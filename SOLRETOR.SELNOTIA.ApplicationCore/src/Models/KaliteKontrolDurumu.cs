/*
 * Quality-control state of a record; Yapilmadi is 0, so an unset value reads as not yet done.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

public enum KaliteKontrolDurumu : short
{
    [Display(Name = "Yapılmadı")]
    Yapilmadi,
    
    [Display(Name = "Başarılı")]
    Basarili,
    
    [Display(Name = "Başarısız")]
    Basarisiz
}
