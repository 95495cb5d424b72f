/*
 * Six short-backed kinds of value, numbered 0 to 5 and labelled text, integer, decimal, yes/no,
 * date and choice. These are plain values, not bit flags, so 3 means EvetHayir alone.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum IsEmriHareketGerekceTuru : short
    {
        [Display(Name = "Yazı")]
        Yazi = 0,
        [Display(Name = "Tam Sayı")]
        TamSayi = 1,
        [Display(Name = "Virgüllü Sayı")]
        VirgulluSayi = 2,
        [Display(Name = "Evet/Hayır")]
        EvetHayir = 3,
        [Display(Name = "Tarih")]
        Tarih = 4,
        [Display(Name = "Seçenek")]
        Secenek = 5,
    }
}
