/*
 * Explicit numbers 7 and 8, so an unset field's 0 matches neither member.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;
public enum MalCikisFisiTur : short
{
    [Display(Name = "Perakende Satış")]
    PerakendeSatis = 7,
    [Display(Name = "Toptan Satış")]
    ToptanSatis = 8
}
