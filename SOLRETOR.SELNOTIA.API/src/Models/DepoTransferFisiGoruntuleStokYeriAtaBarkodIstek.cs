/*
 * Request body that pairs a DepoTransferFisi with a Barkod, a fractional Miktar, a HareketTuru,
 * and optional SELNOTIAStokYeriId and BarkodSablonuId.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.API.Models;

public class DepoTransferFisiGoruntuleStokYeriAtaBarkodIstek
{
    public DepoTransferFisi Fis { get; set; }

    [Required]
    public string Barkod { get; set; }

    /// <summary>
    /// Miktar starts at 1, and the Range allows fractions: 0.000001 passes, while 0 and 0.0000005
    /// fail.
    /// </summary>
    [Range(0.000001, double.MaxValue)]
    public double Miktar { get; set; } = 1;

    public MalzemeIzlemeHareketiTuru HareketTuru { get; set; }

    public int? SELNOTIAStokYeriId { get; set; }

    public int? BarkodSablonuId { get; set; }
}
