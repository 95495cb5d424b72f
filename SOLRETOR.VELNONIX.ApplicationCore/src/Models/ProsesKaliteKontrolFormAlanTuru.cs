/*
 * Field types for a process quality-control form as short values 0 to 9, each with a Display name.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum ProsesKaliteKontrolFormAlanTuru : short 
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
        /// <summary>
        /// Values 0 to 5 match OzellikTur, but from 6 they part ways: OzellikTur uses 6 for Formul,
        /// while here 6 to 8 are image and heading fields and Formul is 9.
        /// </summary>
        [Display(Name = "Eklenebilir Görüntü")]
        EklenebilirGoruntu = 6,
        [Display(Name = "Başlık")]
        Baslik = 7,
        [Display(Name = "Sabit Görüntü")]
        SabitGoruntu = 8,
        [Display(Name = "Formül")]
        Formul = 9
    }
}
