/*
 * Operation kinds for a machine-equipment slip as short values 0 through 5 by position, with Cikis
 * as 0; the members and order are the same as in MakineEkipmanIstekFisTipi.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum MakineEkipmanIslemFisiIslem : short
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
