/*
 * Names a PaketlemeFisi, a required Barkod, a Miktar that defaults to 1 and must be at least
 * 0.000001, and optional BarkodSablonuId, KoliId and PaletId; it does not derive from
 * PaketlemeFisiGoruntuleKoliPaletIstek, so it has no SELNOTIAStokYeriId.
 */
using System.ComponentModel.DataAnnotations;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class PaketlemeFisiGoruntuleMalzemeCikarBarkodIstek
{
    public PaketlemeFisi Fis { get; set; }
    [Required] 
    public string Barkod { set; get; }
    [Range(0.000001, double.MaxValue)]
    public double Miktar { set; get; } = 1;
    public int? BarkodSablonuId { get; set; }
    public int? KoliId { set; get; }
    public int? PaletId { set; get; }
}
