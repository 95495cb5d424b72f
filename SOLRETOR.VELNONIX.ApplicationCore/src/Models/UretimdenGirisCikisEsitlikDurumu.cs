/*
 * Result of comparing entry and exit quantities: no quantity (0, the default), equal (1) or
 * different (2).
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum UretimdenGirisCikisEsitlikDurumu : short
    {
        [Display(Name="")]
        MiktarYok = 0,
        [Display(Name="Eşit")]
        MiktarEsit = 1,
        [Display(Name="Farklı")]
        MiktarFarkli = 2
    }
}
