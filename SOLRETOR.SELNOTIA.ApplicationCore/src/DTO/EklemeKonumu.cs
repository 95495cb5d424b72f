/*
 * Two insert positions with labels; Ustune is 0 and therefore the default.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO;

public enum EklemeKonumu
{
    [Display(Name = "Üstüne")]
    Ustune,

    [Display(Name = "Altına")]
    Altina
}
