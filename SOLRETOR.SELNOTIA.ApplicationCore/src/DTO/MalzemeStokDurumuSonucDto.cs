/*
 * Wraps a stock search result: how the search matched, optional serial, tracking and box or pallet
 * numbers, and the materials found.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Views;

namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO;

public class MalzemeStokDurumuSonucDto
{
    public MalzemeAramaEslesmeTuru? EslesmeTuru { get; set; }
    public string? SeriLotKodu { get; set; }
    public string? IzlemeNumarasi { get; set; }
    public string? KoliPaletNumarasi { get; set; }
    public List<MalzemeStokDurumuDto> Malzemeler { get; set; }

    public MalzemeStokDurumuSonucDto() => Malzemeler = [];
}
