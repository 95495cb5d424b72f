/*
 * Row kind when a recipe is read from Excel: product (0, the default), consumption (1) or expense
 * (2).
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public enum ExceldenReceteSatirTuru : short
    {
        [Display(Name="Mamul")]
        Mamul = 0,
        [Display(Name="Sarf")]
        Sarf = 1,
        [Display(Name="Masraf")]
        Masraf = 2
    }
}
