/*
 * Adds to the base request a Miktar that defaults to 1 and YeniSatirOlustur; MalzemeIdleri starts
 * as an empty list, which MinLength rejects, so at least one Id must be sent.
 */
using System.ComponentModel.DataAnnotations;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class PaketlemeFisiGoruntuleMalzemeEkleIstek : PaketlemeFisiGoruntuleKoliPaletIstek
{
    [Range(0.000001, double.MaxValue)]
    public double Miktar { get; set; } = 1;
    public bool YeniSatirOlustur { set; get; } = false;
    [Required]
    [MinLength(1)]
    public List<int> MalzemeIdleri { get; set; } = [];
}
