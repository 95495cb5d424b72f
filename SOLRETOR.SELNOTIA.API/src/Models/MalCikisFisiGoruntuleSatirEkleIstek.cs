/*
 * Request body that pairs a MalCikisFisi with a YeniSatirOlustur flag, optional KoliId, PaletId
 * and SatirTuru, and a list of MalzemeEkleDto entries.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class MalCikisFisiGoruntuleSatirEkleIstek
{
    public MalCikisFisi Fis { get; set; }

    public bool YeniSatirOlustur { get; set; }

    public int? KoliId { get; set; }

    public int? PaletId { get; set; }

    public MalCikisFisSatiriTuru? SatirTuru { get; set; }

    /// <summary>
    /// Starts as an empty list.
    /// </summary>
    public List<MalzemeEkleDto> Malzemeler { get; set; } = [];
}
