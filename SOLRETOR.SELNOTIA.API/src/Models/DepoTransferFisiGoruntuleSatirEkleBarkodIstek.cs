/*
 * Request body that pairs a DepoTransferFisi with a Barkod, a Miktar, a YeniSatirOlustur flag, and
 * optional BarkodSablonuId, GirisKoliId and GirisPaletId.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.API.Models;

public class DepoTransferFisiGoruntuleSatirEkleBarkodIstek
{
    public DepoTransferFisi Fis { get; set; }

    /// <summary>
    /// AllowEmptyStrings is left false, so both null and "" fail validation.
    /// </summary>
    [Required]
    public string Barkod { get; set; }

    /// <summary>
    /// If Miktar is left out it stays 0, and 0 fails the Range check.
    /// </summary>
    [Required]
    [Range(1, int.MaxValue)]
    public int Miktar { get; set; }

    public bool YeniSatirOlustur { get; set; }

    public int? BarkodSablonuId { get; set; }

    public int? GirisKoliId { get; set; }

    public int? GirisPaletId { get; set; }
}
