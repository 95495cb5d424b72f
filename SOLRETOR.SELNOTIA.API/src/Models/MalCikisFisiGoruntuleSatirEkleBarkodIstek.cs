/*
 * Request body that pairs a MalCikisFisi with a Barkod, a Miktar, a YeniSatirOlustur flag, and
 * optional BarkodSablonuId, KoliId, PaletId and SatirTuru.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.API.Models;

public class MalCikisFisiGoruntuleSatirEkleBarkodIstek
{
    public MalCikisFisi Fis { get; set; }

    /// <summary>
    /// Both null and empty strings fail validation.
    /// </summary>
    [Required]
    public string Barkod { get; set; }

    /// <summary>
    /// Miktar must be 1 or more, so the default of 0 fails.
    /// </summary>
    [Required]
    [Range(1, int.MaxValue)]
    public int Miktar { get; set; }

    public bool YeniSatirOlustur { get; set; }

    public int? BarkodSablonuId { get; set; }

    public int? KoliId { get; set; }

    public int? PaletId { get; set; }

    public MalCikisFisSatiriTuru? SatirTuru { get; set; }
}
