/*
 * Holds one stock location for a material in the SevkiyatPlaniMalzemeRaporu report, with its
 * warehouse, SiraNo, Miktar and a Yeterli flag that is stored, not computed.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.SevkiyatPlaniMalzemeRaporu;

public class SevkiyatPlaniMalzemeRaporuStokYeriRM
{
    public int StokYeriId { get; set; }
    public required string Kod { get; set; }
    public required string Aciklama { get; set; }
    public int SiraNo { get; set; }

    public short AmbarNo { get; set; }
    public required string AmbarAdi { get; set; }

    public double Miktar { get; set; }
    public bool Yeterli { get; set; }
}
