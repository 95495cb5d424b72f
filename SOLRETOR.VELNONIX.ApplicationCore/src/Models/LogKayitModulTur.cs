/*
 * Tags log entries by module as short values 0 through 8, each with a Display name; Genel is 0 and
 * so is the default.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum LogKayitModulTur : short
    {
        [Display(Name = "Genel")]
        Genel = 0,
        [Display(Name = "Üretim")]
        Uretim = 1,
        [Display(Name = "Reçete")]
        Recete = 2,
        [Display(Name = "Masraf")]
        Masraf = 3,
        [Display(Name = "Kullanıcı")]
        Kullanici = 4,
        [Display(Name = "Teklif")]
        Teklif = 5,
        [Display(Name = "Maliyet")]
        Maliyet = 6,
        [Display(Name = "İş Emri")]
        IsEmri = 7,
        /// <summary>
        /// The member is named Ayar while its Display name is Ayarlar, so code and UI text differ.
        /// </summary>
        [Display(Name = "Ayarlar")]
        Ayar = 8,
    }
}
