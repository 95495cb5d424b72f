/*
 * Whether a revision reason is optional (0, the default) or required (1), stored as a short.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum RevizyonGerekcePolitikasi : short
    {
        [Display(Name="İsteğe Bağlı")]
        IstegeBagli = 0,
        [Display(Name="Zorunlu")]
        Zorunlu = 1
    }
}
