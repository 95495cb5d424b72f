/*
 * Names a MalKabulFisi, a Barkod and a Miktar, plus an optional BarkodSablonuId and SatirTuru.
 */
using System.ComponentModel.DataAnnotations;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class MalKabulFisiGoruntuleSatirCikarBarkodIstek
{
    public MalKabulFisi Fis { get; set; }

    [Required]
    public string Barkod { get; set; }

    /// <summary>
    /// An omitted int becomes 0, which Required lets pass but Range rejects, so Miktar must be 1 or
    /// more.
    /// </summary>
    [Required]
    [Range(1, int.MaxValue)]
    public int Miktar { get; set; }

    public int? BarkodSablonuId { get; set; }
    public MalKabulFisSatiriTuru? SatirTuru { get; set; }
}
