/*
 * Names a MalKabulFisi, a Barkod and a Miktar, and adds YeniSatirOlustur, which is false when
 * omitted, plus an optional BarkodSablonuId and SatirTuru.
 */
using System.ComponentModel.DataAnnotations;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class MalKabulFisiGoruntuleSatirEkleBarkodIstek
{
    public MalKabulFisi Fis { get; set; }

    [Required]
    public string Barkod { get; set; }

    /// <summary>
    /// Range rejects the default 0, so Miktar must be sent as 1 or more.
    /// </summary>
    [Required]
    [Range(1, int.MaxValue)]
    public int Miktar { get; set; }

    public bool YeniSatirOlustur { get; set; }
    public int? BarkodSablonuId { get; set; }
    public MalKabulFisSatiriTuru? SatirTuru { get; set; }
}
