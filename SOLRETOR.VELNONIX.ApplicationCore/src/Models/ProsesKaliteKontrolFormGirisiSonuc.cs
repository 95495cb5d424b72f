/*
 * Result of a form entry: Basarisiz (failed) is 0 and the default, Basarili is 1.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum ProsesKaliteKontrolFormGirisiSonuc : short 
    {
        [Display(Name = "Başarısız")]
        Basarisiz = 0,
        [Display(Name = "Başarılı")]
        Basarili = 1
    }
}
