/*
 * Lists the field kinds a quality-control form can hold, each with a display label; values follow
 * declaration order, from Yazi at 0 to Formul at 9.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

public enum KaliteKontrolFormAlanTuru : short
{
    [Display(Name = "Yazı")]
    Yazi,

    [Display(Name = "Tam Sayı")]
    TamSayi,

    [Display(Name = "Virgüllü Sayı")]
    VirgulluSayi, 

    [Display(Name = "Evet/Hayır")]
    EvetHayir,

    [Display(Name = "Tarih")]
    Tarih,

    [Display(Name = "Seçenek")]
    Secenek,

    [Display(Name = "Eklenebilir Görüntü")]
    EklenebilirGoruntu, 

    [Display(Name = "Başlık")]
    Baslik, 
    
    [Display(Name = "Sabit Görüntü")] 
    SabitGoruntu,
    
    [Display(Name = "Formül")] 
    Formul
}
