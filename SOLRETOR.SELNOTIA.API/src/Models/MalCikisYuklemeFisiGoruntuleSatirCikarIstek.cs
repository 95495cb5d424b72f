/*
 * Request body that pairs a MalCikisYuklemeFisi with MalzemeIdleri, a Miktar, and optional CariId,
 * SevkiyatAdresiId, KoliId and PaletId.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.API.Models;

public class MalCikisYuklemeFisiGoruntuleSatirCikarIstek
{
    public MalCikisYuklemeFisi Fis { get; set; }

    public List<int> MalzemeIdleri { get; set; }

    /// <summary>
    /// Only values from 1 to int.MaxValue pass validation.
    /// </summary>
    [Range(1, int.MaxValue)]
    public int Miktar { get; set; }

    public int? CariId { get; set; }

    public int? SevkiyatAdresiId { get; set; }

    public int? KoliId { get; set; }

    public int? PaletId { get; set; }
}
