using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

/// <summary>
/// Stok yerinin kim tarafından işlem yapılırken kontrol edileceğini bildirir.
/// </summary>
public enum SELNOTIAStokYeriKontrolTuru : short
{
    /// <summary>
    /// Hiçbir yerde kontrol edilmesin.
    /// </summary>
    [Display(Name = "Kontrol Yok")]
    KontrolYok = 0,

    /// <summary>
    /// SELNOTIA içinde stok yeri girmek zorundalar.
    /// </summary>
    [Display(Name = "Kaydederken")]
    Kaydederken = 1,

    /// <summary>
    /// ERP programında fiş işlerken.
    /// </summary>
    [Display(Name = "ERP Fişi İşlerken")]
    ERPFisiIslerken = 2
}
