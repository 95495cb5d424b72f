/*
 * Three short-backed display choices: 0 hidden, 1 shown, and 2 shown after a chosen date, which
 * the value itself does not carry.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum IsEmriIstasyondaGoruntulenmeTuru : short
    {
        [Display(Name = "Görüntülenmesin")]
        Goruntulenmesin = 0,
        [Display(Name = "Görüntülensin")]
        Goruntulensin = 1,
        [Display(Name = "Seçilen Tarihten Sonra Görüntülensin")]
        SecilenTarihtenSonraGoruntulensin = 2,
    }
}
