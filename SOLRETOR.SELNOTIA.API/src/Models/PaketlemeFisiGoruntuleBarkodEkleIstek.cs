/*
 * Adds to the base request a required Barkod, a Miktar that defaults to 1 and fails validation
 * below 0.000001, YeniSatirOlustur and an optional BarkodSablonuId.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.API.Models;

public class PaketlemeFisiGoruntuleBarkodEkleIstek : PaketlemeFisiGoruntuleKoliPaletIstek
{
    [Required]
    public string Barkod { set; get; }
    [Range(0.000001, double.MaxValue)]
    public double Miktar { set; get; } = 1;
    public bool YeniSatirOlustur { set; get; } = false;
    public int? BarkodSablonuId { set; get; }
}
