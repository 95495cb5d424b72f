/*
 * Request body that pairs a MalCikisFisi with MalzemeIdleri, a Miktar, and optional PaletId,
 * KoliId and SatirTuru.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.API.Models;

public class MalCikisFisiGoruntuleSatirCikarIstek
{
    public MalCikisFisi Fis { get; set; }

    public List<int> MalzemeIdleri { get; set; }

    /// <summary>
    /// Values below 1 fail validation.
    /// </summary>
    [Range(1, int.MaxValue)]
    public int Miktar { get; set; }

    public int? PaletId { get; set; }

    public int? KoliId { get; set; }

    public MalCikisFisSatiriTuru? SatirTuru { get; set; }
}
