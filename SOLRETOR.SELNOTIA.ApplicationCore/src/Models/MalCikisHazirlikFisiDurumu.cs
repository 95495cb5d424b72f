/*
 * Two short-backed states, 0 and 1, with Display labels Hazırlanıyor and Hazırlandı.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

public enum MalCikisHazirlikFisiDurumu : short
{
    [Display(Name = "Hazırlanıyor")]
    Hazirlaniyor = 0,
    [Display(Name = "Hazırlandı")]
    Hazirlandi = 1
}
