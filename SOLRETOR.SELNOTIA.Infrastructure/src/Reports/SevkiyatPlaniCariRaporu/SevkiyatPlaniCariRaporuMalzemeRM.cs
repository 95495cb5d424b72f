/*
 * Holds one material of a cari in the SevkiyatPlaniCariRaporu report, with its codes, texts, base
 * unit and three quantities. StokYerleri defaults to an empty string, and Barkodlar starts as an
 * empty list.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.SevkiyatPlaniCariRaporu;
public class SevkiyatPlaniCariRaporuMalzemeRM
{
    public int MalzemeId { get; set; }
    public required string MalzemeKodu { get; set; }
    public required string MalzemeAciklama { get; set; }
    public required string MalzemeAciklama2 { get; set; }
    public required string MalzemeAciklama3 { get; set; }

    public required string AnaBirim { get; set; }

    public double Miktar { get; set; }
    public double PlanlananMiktar { get; set; }
    public double SiparisMiktari { get; set; }

    public string StokYerleri { get; set; } = string.Empty;

    public List<SevkiyatPlaniCariRaporuSatirBarkodRM> Barkodlar { get; set; }

    public SevkiyatPlaniCariRaporuMalzemeRM()
    {
        Barkodlar = new();
    }
}
