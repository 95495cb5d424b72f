/*
 * Data type of a rejection reason field as short, 0 to 5; these six match OzellikTur and
 * ProsesKaliteKontrolFormAlanTuru name for name and value for value.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum OperasyonRetGerekceTuru : short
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
        Secenek = 5
    }
}
