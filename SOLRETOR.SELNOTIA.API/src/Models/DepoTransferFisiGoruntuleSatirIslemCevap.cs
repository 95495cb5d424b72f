/*
 * Result object with the DepoTransferFisi, an optional SatirIndeks, a Sonuc value, HataMesaji, the
 * selected Koli and Palet ids, and the lists to choose them from.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class DepoTransferFisiGoruntuleSatirIslemCevap
{
    public DepoTransferFisiGoruntuleSatirIslemCevap()
    {
    }

    public DepoTransferFisi Fis { get; set; }

    public int? SatirIndeks { get; set; }

    public DepoTransferFisiGoruntuleSatirIslemCevapSonuc Sonuc { get; set; }

    /// <summary>
    /// It starts as an empty string, so an unset message is not null.
    /// </summary>
    public string HataMesaji { get; set; } = string.Empty;

    public int? SecilenGirisKoliId { get; set; }

    public int? SecilenGirisPaletId { get; set; }

    /// <summary>
    /// Both lists start empty instead of null.
    /// </summary>
    public List<Koli> AcikGirisKolileri { get; set; } = [];

    public List<Palet> AcikGirisPaletleri { get; set; } = [];
}
