/*
 * Classifies elapsed operation time as working 0, waiting 1, or passive with the station closed 2.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum OperasyonIslemGecenZamanTuru : short
    {
        [Display(Name = "Çalışma")]
        Calisma = 0,
        [Display(Name = "Bekleme")]
        Bekleme = 1,
        [Display(Name = "Pasif (İstasyon Kapalı)")]
        PasifIstasyonKapali = 2
    }
}
