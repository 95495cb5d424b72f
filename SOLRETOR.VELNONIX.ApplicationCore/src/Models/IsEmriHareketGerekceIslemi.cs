/*
 * Bit flags backed by short, so members combine with |. For example, Baslat | Park is 1 + 16 = 17.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// Hicbiri at 0 is the empty set, and HasFlag(Hicbiri) is true for every value, so compare with
    /// == to test for it.
    /// </summary>
    [Flags]
    public enum IsEmriHareketGerekceIslemi : short
    {
        [Display(Name = "Hiçbiri")]
        Hicbiri = 0,
        [Display(Name = "Başlat")]
        Baslat = 1,
        [Display(Name = "Durdur")]
        Durdur = 2,
        [Display(Name = "Tamamlandı")]
        Tamamlandi = 4,
        [Display(Name = "İptal")]
        Iptal = 8,
        [Display(Name = "Park")]
        Park = 16,
    }
}
