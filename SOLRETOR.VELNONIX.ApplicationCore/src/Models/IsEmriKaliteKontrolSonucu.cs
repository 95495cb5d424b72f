/*
 * Two short-backed enums. The first is a check result with Tanimsiz at -1, Basarisiz at 0 and
 * Basarili at 1. The second lists seven follow-up actions numbered 0 to 6, with Belirtilmedi at 0.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum IsEmriKaliteKontrolSonucu : short
    {
        /// <summary>
        /// The undefined result is -1, not 0, so default(IsEmriKaliteKontrolSonucu) is Basarisiz
        /// and an unset field reads as a failed result.
        /// </summary>
        [Display(Name = "Tanımsız")]
        Tanimsiz = -1,
        [Display(Name = "Başarısız")]
        Basarisiz = 0,
        [Display(Name = "Başarılı")]
        Basarili = 1
    }

    public enum KaliteKontrolAksiyonu : short
    {
        [Display(Name = "Belirtilmedi")]
        Belirtilmedi = 0,
        [Display(Name = "Uygun")]
        Uygun = 1,
        [Display(Name = "Şartlı Kabul")]
        SartliKabul = 2,
        [Display(Name = "Yeniden İşleme / Tadilat")]
        YenidenIslemeTadilat = 3,
        [Display(Name = "Tekrar Üretim")]
        TekrarUretim = 4,
        [Display(Name = "Zayi")]
        Zayi = 5,
        [Display(Name = "İzleme")]
        Izleme = 6,
    }
}
