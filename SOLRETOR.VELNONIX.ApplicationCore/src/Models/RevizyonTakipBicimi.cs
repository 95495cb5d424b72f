/*
 * How revision tracking applies to users: not tracked (0, the default), all users, or only
 * selected users.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum RevizyonTakipBicimi : short
    {
        [Display(Name="Takip Edilmeyecek")]
        TakipEdilmeyecek = 0,
        [Display(Name="Tüm Kullanıcılar")]
        TumKullanicilar = 1,
        [Display(Name="Seçilen Kullanıcılar")]
        SecilenKullanicilar = 2,
    }
}
