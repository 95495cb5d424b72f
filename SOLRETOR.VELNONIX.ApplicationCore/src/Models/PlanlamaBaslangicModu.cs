/*
 * Where planning starts, as int 0 to 3: after the previous operation in a sequential route (the
 * default), after a given date, from today, or after the last work order.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum PlanlamaBaslangicModu
    {
        [Display(Name = "Süreçli Rota Önceki Operasyon Bitişini Dikkate Al")]
        SurecliRotaBitisi = 0,
        [Display(Name = "Belirli Tarihten Sonra Başlat")]
        BelirliTarih = 1,
        [Display(Name = "Bugünden İtibaren Başlat")]
        Bugun = 2,
        [Display(Name = "Son İş Emrinden Sonra Başlat")]
        SonIsEmrindenSonra = 3
    }
}
