/*
 * Result object built like the other row results for a MalCikisFisi. Beside Sonuc, HataMesaji and
 * the Koli and Palet fields, it adds SBK and SBKMalzemeEkleSonuc, whose types come from the DTO
 * namespace.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class MalCikisFisiGoruntuleSatirMalzemeEkleCevap
{
    /// <summary>
    /// HataMesaji and both lists start empty, but SBK and SBKMalzemeEkleSonuc have no initializer
    /// and stay null until they are set.
    /// </summary>
    public MalCikisFisiGoruntuleSatirMalzemeEkleCevap()
    {
        HataMesaji = string.Empty;
        AcikKoliler = [];
        AcikPaletler = [];
    }

    public MalCikisFisiGoruntuleSatirMalzemeEkleCevapSonuc Sonuc { get; set; }

    public MalCikisFisi Fis { get; set; }

    public int? SatirIndeks { get; set; }

    public SevkiyatBilesenKontrolDto SBK { get; set; }

    public SevkiyatBilesenKontrolMalzemeEkleSonucDto SBKMalzemeEkleSonuc { get; set; }

    public string HataMesaji { get; set; }

    public int? SecilenKoliId { get; set; }

    public int? SecilenPaletId { get; set; }

    public List<Koli> AcikKoliler { get; set; }

    public List<Palet> AcikPaletler { get; set; }
}
