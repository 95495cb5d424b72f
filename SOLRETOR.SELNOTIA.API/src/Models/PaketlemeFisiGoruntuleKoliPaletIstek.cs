/*
 * Abstract base for PaketlemeFisiGoruntuleBarkodEkleIstek and
 * PaketlemeFisiGoruntuleMalzemeEkleIstek, carrying the PaketlemeFisi and optional KoliId, PaletId
 * and SELNOTIAStokYeriId.
 */
using System.ComponentModel.DataAnnotations;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public abstract class PaketlemeFisiGoruntuleKoliPaletIstek
{
    public PaketlemeFisi Fis { get; set; }
    public int? KoliId { get; set; }
    public int? PaletId { get; set; }
    public int? SELNOTIAStokYeriId { get; set; }
}
