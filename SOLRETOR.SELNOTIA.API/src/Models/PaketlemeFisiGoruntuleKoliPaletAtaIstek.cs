/*
 * Names a PaketlemeFisi, optional KoliId and PaletId, and the SatirIndeksleri rows.
 */
using System.ComponentModel.DataAnnotations;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class PaketlemeFisiGoruntuleKoliPaletAtaIstek
{
    public PaketlemeFisi Fis { get; set; }
    public int? KoliId { get; set; }
    public int? PaletId { get; set; }
    /// <summary>
    /// A null list or an empty list fails validation, so at least one index must be sent.
    /// </summary>
    [Required]
    [MinLength(1)]
    public List<int> SatirIndeksleri { set; get; } = [];
}
