/*
 * Two short-backed states, 0 and 1, labelled Yükleniyor and Yüklendi.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;
public enum MalCikisYuklemeFisiDurumu : short
{
    [Display(Name = "Yükleniyor")]
    Yukleniyor = 0,
    [Display(Name = "Yüklendi")]
    Yuklendi = 1
}
