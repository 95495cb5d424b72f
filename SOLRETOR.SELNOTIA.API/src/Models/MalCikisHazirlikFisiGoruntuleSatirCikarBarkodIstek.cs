/*
 * Request body that pairs a MalCikisHazirlikFisi with a Barkod and a Miktar, plus optional
 * BarkodSablonuId, CariId, SevkiyatAdresiId, KoliId, PaletId and SatirTuru.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.API.Models;

public class MalCikisHazirlikFisiGoruntuleSatirCikarBarkodIstek
{
    public MalCikisHazirlikFisi Fis { get; set; }

    /// <summary>
    /// A null or empty Barkod fails validation.
    /// </summary>
    [Required]
    public string Barkod { get; set; }

    /// <summary>
    /// The default of 0 is below the Range minimum of 1, so it fails.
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
