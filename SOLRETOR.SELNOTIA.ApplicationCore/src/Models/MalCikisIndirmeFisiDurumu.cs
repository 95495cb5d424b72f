/*
 * Two short-backed states, 0 and 1, with Display labels İndiriliyor and İndirildi.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;
public enum MalCikisIndirmeFisiDurumu : short
{
    [Display(Name = "İndiriliyor")]
    Indiriliyor = 0,
    [Display(Name = "İndirildi")]
    Indirildi = 1
}
