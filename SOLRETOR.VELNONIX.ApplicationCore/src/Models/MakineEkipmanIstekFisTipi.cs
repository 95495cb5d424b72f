/*
 * Request slip types with the same six members, order and 0 to 5 values as
 * MakineEkipmanIslemFisiIslem, so converting by number maps each member to its namesake.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum MakineEkipmanIstekFisTipi : short
    {
        [Display(Name = "Çıkış")]
        Cikis,
        [Display(Name = "Giriş")]
        Giris,
        [Display(Name = "Revizyon")]
        Revizyon,
        [Display(Name = "Bakım")]
        Bakim,
        [Display(Name = "Onarım")]
        Onarim,
        [Display(Name = "Kalite Kontrol")]
        KaliteKontrol
    }
}
