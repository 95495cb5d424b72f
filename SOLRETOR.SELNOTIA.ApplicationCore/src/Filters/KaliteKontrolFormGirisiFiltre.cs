/*
 * Carries optional criteria for KaliteKontrolFormGirisi queries: a TarihIlk to TarihSon range, the
 * form, MalzemeId, OlusturanId and Sonuc, plus Sirala and SiralamaTuru. It applies nothing itself.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Filters;

public class KaliteKontrolFormGirisiFiltre
{
    public int? KaliteKontrolFormuId { get; set; }
    public DateTime? TarihIlk { get; set; }
    public DateTime? TarihSon { get; set; }
    public int? MalzemeId { get; set; }
    public int? OlusturanId { get; set; }
    public Models.KaliteKontrolFormGirisiSonuc? Sonuc { get; set; }
    public KaliteKontrolFormGirisiSiralamaAlani? Sirala { get; set; }
    public SiralamaTuru? SiralamaTuru { get; set; }
}
