/*
 * Request body that pairs a MalCikisFisi with a Barkod, a Miktar, and optional BarkodSablonuId,
 * KoliId, PaletId and SatirTuru.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.API.Models;

public class MalCikisFisiGoruntuleSatirCikarBarkodIstek
{
    public MalCikisFisi Fis { get; set; }

    /// <summary>
    /// A null or empty Barkod fails validation.
    /// </summary>
    [Required]
    public string Barkod { get; set; }

    /// <summary>
    /// If Miktar is left out it stays 0, and 0 fails the Range check.
    /// </summary>
    [Required]
    [Range(1, int.MaxValue)]
    public int Miktar { get; set; }

    public int? BarkodSablonuId { get; set; }

    public int? KoliId { get; set; }

    public int? PaletId { get; set; }

    public MalCikisFisSatiriTuru? SatirTuru { get; set; }
}
