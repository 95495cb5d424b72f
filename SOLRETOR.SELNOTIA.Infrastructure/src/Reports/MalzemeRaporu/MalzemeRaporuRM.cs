/*
 * Label row for one ERP item, built by MalzemeRaporuProvider. That provider never leaves a text
 * field null. AnaBirimId is null and AnaBirim is empty when there is no main unit, and BasimTarihi
 * is the local time of generation.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalzemeRaporu;

public class MalzemeRaporuRM
{
    public int MalzemeId { get; set; }
    public required string MalzemeKodu { get; set; }
    public required string MalzemeAciklamasi { get; set; }
    public required string MalzemeAciklamasi2 { get; set; }
    public required string MalzemeAciklamasi3 { get; set; }
    public required string OzelKod { get; set; }
    public required string OzelKod2 { get; set; }
    public required string OzelKod3 { get; set; }
    public required string OzelKod4 { get; set; }
    public required string OzelKod5 { get; set; }
    public required string UreticiKodu { get; set; }
    public required string GTIPKodu { get; set; }
    public int? AnaBirimId { get; set; }
    public required string AnaBirim { get; set; }
    public required string Barkod { get; set; }
    public DateTime BasimTarihi { get; set; }
}
