/*
 * Result object with the MalCikisYuklemeFisi, an optional SatirIndeks, a Sonuc value, HataMesaji,
 * the selected KoliId and PaletId, and the AcikKoliler and AcikPaletler lists.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class MalCikisYuklemeFisiGoruntuleSatirIslemCevap
{
    /// <summary>
    /// The message and both lists start empty, not null.
    /// </summary>
    public MalCikisYuklemeFisiGoruntuleSatirIslemCevap()
    {
        HataMesaji = string.Empty;
        AcikKoliler = [];
        AcikPaletler = [];
    }

    public MalCikisYuklemeFisi Fis { get; set; }

    public int? SatirIndeks { get; set; }

    public MalCikisYuklemeFisiGoruntuleSatirIslemCevapSonuc Sonuc { get; set; }

    public string HataMesaji { get; set; }

    public int? SecilenKoliId { get; set; }

    public int? SecilenPaletId { get; set; }

    public List<Koli> AcikKoliler { get; set; }

    public List<Palet> AcikPaletler { get; set; }
}
