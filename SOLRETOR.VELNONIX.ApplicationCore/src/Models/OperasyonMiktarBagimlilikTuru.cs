/*
 * Operation quantity dependency as int: independent 0, dependent 1, slicing 2, each with a Display
 * name.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum OperasyonMiktarBagimlilikTuru
    {
        [Display(Name = "Bağımsız")]
        Bagimsiz = 0,
        [Display(Name = "Bağımlı")]
        Bagimli = 1,
        [Display(Name = "Dilimleme")]
        Dilimleme = 2
    }
}
