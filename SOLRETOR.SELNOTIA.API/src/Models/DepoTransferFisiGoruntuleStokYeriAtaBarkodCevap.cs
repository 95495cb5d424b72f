/*
 * Result object with a StokYeri, the DepoTransferFisi, an optional SatirIndeks, AtananMiktar as a
 * double, KoliPaletNumarasi, and the SeriLotKodlari list.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class DepoTransferFisiGoruntuleStokYeriAtaBarkodCevap
{
    public DepoTransferFisiGoruntuleStokYeriAtaBarkodCevap()
    {
    }

    public StokYeri SELNOTIAStokYeri { get; set; }

    public DepoTransferFisi Fis { get; set; }

    public int? SatirIndeks { get; set; }

    public double AtananMiktar { get; set; }

    /// <summary>
    /// There is no initializer, so this stays null until it is set.
    /// </summary>
    public string KoliPaletNumarasi { get; set; }

    /// <summary>
    /// Starts as an empty list.
    /// </summary>
    public List<string> SeriLotKodlari { get; set; } = [];
}
