/*
 * Quality-check result with Tanimsiz = -1. An unset field defaults to 0, so it reads as Basarisiz,
 * not Tanimsiz.
 */
using System.ComponentModel.DataAnnotations;


namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum UretimKaliteKontrolSonucu : short
    {
        [Display(Name="Tanımsız")]
        Tanimsiz = -1,
        [Display(Name="Başarısız")]
        Basarisiz = 0,
        [Display(Name="Başarılı")]
        Basarili = 1
    }
}
