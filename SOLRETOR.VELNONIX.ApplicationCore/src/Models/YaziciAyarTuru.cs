/*
 * Printer setting kind: Windows (0, the default) or Digi (1).
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum YaziciAyarTuru : short
    {
        [Display(Name = "Windows")]
        Windows = 0,
        [Display(Name = "Digi")]
        Digi = 1
    }
}
