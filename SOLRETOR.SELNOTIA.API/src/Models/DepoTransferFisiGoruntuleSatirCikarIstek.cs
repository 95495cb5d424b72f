/*
 * Request body that pairs a DepoTransferFisi with the MalzemeIdleri list, a Miktar, and optional
 * GirisKoliId and GirisPaletId values.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.API.Models;

public class DepoTransferFisiGoruntuleSatirCikarIstek
{
    public DepoTransferFisi Fis { get; set; }

    public List<int> MalzemeIdleri { get; set; }

    /// <summary>
    /// Miktar defaults to 0, which is below the Range minimum of 1, so a request that leaves it out
    /// fails validation.
    /// </summary>
    [Range(1, int.MaxValue)]
    public int Miktar { get; set; }

    public int? GirisKoliId { get; set; }

    public int? GirisPaletId { get; set; }
}
