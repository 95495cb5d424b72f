using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.Logo.Models
{
    /// <summary>
    /// Value of the PAYMENTTYPE column on payment lines (PAYTRANS, PAYLINES). Only cash (0, the
    /// column default) is written by this code.
    /// </summary>
    public enum PAYMENTTYPE : byte
    {
        [Display(Name = "Nakit")]
        Nakit = 0
    }
}
