/*
 * Request body that pairs a DepoTransferFisi with MalzemeIdleri, a Miktar, a YeniSatirOlustur
 * flag, and optional GirisKoliId and GirisPaletId.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.API.Models;

public class DepoTransferFisiGoruntuleSatirEkleIstek
{
    public DepoTransferFisi Fis { get; set; }

    public List<int> MalzemeIdleri { get; set; }

    /// <summary>
    /// Miktar must be 1 or more, so 0 and negative values fail validation.
    /// </summary>
    [Range(1, int.MaxValue)]
    public int Miktar { get; set; }

    public bool YeniSatirOlustur { get; set; }

    public int? GirisKoliId { get; set; }

    public int? GirisPaletId { get; set; }
}
