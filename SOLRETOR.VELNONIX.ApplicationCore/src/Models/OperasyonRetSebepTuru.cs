/*
 * Value kinds backed by short, each with a Display name for on-screen text. They are numbered from
 * 0 in declaration order (Yazi is 0, Secenek is 5), so reordering members changes what
 * OPERASYONRETSEBEP.TUR stores.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum OperasyonRetSebepTuru : short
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
        Secenek
    }
}
