/*
 * Extra detail for a material search match: optional variant, unit, lot, warehouse and location
 * ids and codes. The nullable code strings start empty but can still be set to null.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Views;

public class MalzemeAramaEslesmesi
{
    public int MalzemeId { get; set; }
    public int? VaryantId { get; set; }
    public int? BirimId { get; set; }
    public int? SeriLotId { get; set; }
    public string? SeriLotKodu { get; set; } = string.Empty;
    public short? AmbarNo { get; set; }
    public int? ERPStokYeriId { get; set; }
    public string? ERPStokYeriKodu { get; set; } = string.Empty;
    public int? SELNOTIAStokYeriId { get; set; }
    public string? SELNOTIAStokYeriKodu { get; set; } = string.Empty;
}
