/*
 * Shift kind: general (1) or special (2); the default 0 is neither.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum VardiyaTuru : short
    {
        [Display(Name="Genel Vardiya")]
        Genel = 1,
        [Display(Name="Özel Vardiya")]
        Ozel = 2
    }
}
