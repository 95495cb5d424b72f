namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisPaletRaporu;

/// <summary>
/// One serial or lot entry of a material line that lies on the reported pallet.
/// </summary>
public class MalCikisPaletRaporuSeriLotRM
{
    public int SeriLotId { get; set; }

    public required string SeriLotKodu { get; set; }

    public short SeriLotTuru { get; set; }

    public double Miktar { get; set; }

    public int ERPStokYeriId { get; set; }

    public required string ERPStokYeriKodu { get; set; }

    public int? SELNOTIAStokYeriId { get; set; }

    /// <summary>
    /// Empty string when the entry has no linked SELNOTIA stock location, so this field is never null.
    /// </summary>
    public required string SELNOTIAStokYeriKodu { get; set; }

    public required string CikisIzlemeNumarasi { get; set; }

    public DateTime? SonKullanmaTarihi { get; set; }

    public int? GirisStokFisSatiriId { get; set; }

    public int? GirisSeriLotHareketiId { get; set; }

    public int? MalCikisFisSatiriId { get; set; }
}
