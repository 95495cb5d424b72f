using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.Logo.Models
{
    /// <summary>
    /// Barcode kind; values are stored as short, so renumbering changes persisted data.
    /// </summary>
    public enum UNITBARCODE_TYP : short
    {
        [Display(Name = "Barkod")]
        Barkod = 0,
        [Display(Name = "Birimli Barkod")]
        BirimliBarkod = 1,
        // Other names used by callers in other parts for the same codes.
        Ana = Barkod,
        Birimli = BirimliBarkod
    }
}
