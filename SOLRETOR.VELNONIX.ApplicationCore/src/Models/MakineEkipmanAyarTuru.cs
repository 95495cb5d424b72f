/*
 * Two setting kinds numbered from 1, so the default 0 matches neither Istek nor Islem.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum MakineEkipmanAyarTuru : short
    {
        [Display(Name = "Istek")]
        Istek = 1,
        [Display(Name = "Islam")]
        Islem = 2
    }
}
