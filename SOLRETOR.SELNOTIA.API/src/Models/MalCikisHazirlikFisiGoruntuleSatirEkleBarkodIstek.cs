/*
 * Request body that pairs a MalCikisHazirlikFisi with a Barkod and a Miktar, plus optional
 * BarkodSablonuId, CariId, SevkiyatAdresiId, KoliId, PaletId and SatirTuru.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.API.Models;

public class MalCikisHazirlikFisiGoruntuleSatirEkleBarkodIstek
{
    /// <summary>
    /// Here Fis itself is marked Required, so a null Fis fails validation.
    /// </summary>
    [Required]
    public MalCikisHazirlikFisi Fis { get; set; }

    /// <summary>
    /// A null or empty Barkod fails validation.
    /// </summary>
    [Required]
    public string Barkod { get; set; }

    /// <summary>
    /// A Miktar of 0, the default, fails the Range check.
    /// </summary>
    [Required]
    [Range(1, int.MaxValue)]
    public int Miktar { get; set; }

    public int? BarkodSablonuId { get; set; }

    public int? CariId { get; set; }

    public int? SevkiyatAdresiId { get; set; }

    public int? KoliId { get; set; }

    public int? PaletId { get; set; }

    public MalCikisFisSatiriTuru? SatirTuru { get; set; }
}
