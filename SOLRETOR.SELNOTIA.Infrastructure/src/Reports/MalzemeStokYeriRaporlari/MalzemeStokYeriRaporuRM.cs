/*
 * Holds one report row per material and warehouse. When no location has positive stock, the
 * location fields are null, empty or zero. BirimlerVeToplamMiktarlar is a display string such as
 * "2 AD, 8 KG", and the constructor sets Barkodlar to an empty list.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalzemeStokYeriRaporlari;

public class MalzemeStokYeriRaporuRM
{
    public int MalzemeId { get; set; }
    public required string MalzemeKodu { get; set; }
    public required string MalzemeAciklamasi { get; set; }
    public short AmbarNo { get; set; }
    public required string AmbarAdi { get; set; }
    public int? StokYeriId { get; set; }
    public required string StokYeriKodu { get; set; }
    public required string StokYeriAciklamasi { get; set; }
    public int? SiraNo { get; set; }
    public double GirisMiktari { get; set; }
    public double CikisMiktari { get; set; }
    public double KalanMiktar { get; set; }
    public required string BirimlerVeToplamMiktarlar { get; set; }
    public List<MalzemeStokYeriRaporuBarkodRM> Barkodlar { get; set; }

    public MalzemeStokYeriRaporuRM() => Barkodlar = [];
}
