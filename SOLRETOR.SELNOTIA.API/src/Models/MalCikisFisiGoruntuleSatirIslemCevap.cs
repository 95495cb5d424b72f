/*
 * Result object with the MalCikisFisi, an optional SatirIndeks, a Sonuc value, HataMesaji, the
 * selected KoliId and PaletId, and the AcikKoliler and AcikPaletler lists.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class MalCikisFisiGoruntuleSatirIslemCevap
{
    /// <summary>
    /// The message and both lists start empty, not null.
    /// </summary>
    public MalCikisFisiGoruntuleSatirIslemCevap()
    {
        HataMesaji = string.Empty;
        AcikKoliler = [];
        AcikPaletler = [];
    }

    public MalCikisFisi Fis { get; set; }

    public int? SatirIndeks { get; set; }

    public MalCikisFisiGoruntuleSatirIslemCevapSonuc Sonuc { get; set; }

    public string HataMesaji { get; set; }

    public int? SecilenKoliId { get; set; }

    public int? SecilenPaletId { get; set; }

    public List<Koli> AcikKoliler { get; set; }

    public List<Palet> AcikPaletler { get; set; }
}
