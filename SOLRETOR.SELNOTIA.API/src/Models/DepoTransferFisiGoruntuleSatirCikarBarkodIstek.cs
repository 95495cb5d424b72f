/*
 * Request body that validates through data annotations. Barkod is required and Miktar must be at
 * least 1, so a missing Miktar binds as 0 and fails the Range check.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.API.Models;

public class DepoTransferFisiGoruntuleSatirCikarBarkodIstek
{
    public DepoTransferFisi? Fis { get; set; }

    [Required]
    public string Barkod { get; set; }

    [Required]
    [Range(1, int.MaxValue)]
    public int Miktar { get; set; }

    public int? BarkodSablonuId { get; set; }

    public int? GirisKoliId { get; set; }

    public int? GirisPaletId { get; set; }
}
