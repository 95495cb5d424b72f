/*
 * Expense type: Standart is 0 and the default, IsGucu (labour) is 1.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum MasrafTipi : short
    {
        [Display(Name = "Standart")]
        Standart,
        [Display(Name = "İş Gücü")]
        IsGucu
    }
}
