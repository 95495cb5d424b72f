/*
 * Holds one cari entry of the SevkiyatPlaniCariRaporu report: its identity, an optional
 * SevkiyatHesabi and SevkiyatAdresi, YuklemeSirasi, route-plan match data, and child lists of
 * totals, materials and groups.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.SevkiyatPlaniCariRaporu;
public class SevkiyatPlaniCariRaporuCariRM
{
    public int CariId { get; set; }
    public required string CariKod { get; set; }
    public required string CariUnvan { get; set; }

    /// <summary>
    /// A null id means no linked record, but the Kod and Unvan strings beside it are required and
    /// must still be set in the object initializer.
    /// </summary>
    public int? SevkiyatHesabiId { get; set; }
    public required string SevkiyatHesabiKod { get; set; }
    public required string SevkiyatHesabiUnvan { get; set; }

    public int? SevkiyatAdresiId { get; set; }
    public required string SevkiyatAdresiKod { get; set; }
    public required string SevkiyatAdresiAciklama { get; set; }

    public int YuklemeSirasi { get; set; }

    public bool RutPlanindaBulunuyor { get; set; }
    public int? RutPlaniSiraNo { get; set; }
    public required string RutPlaniEslesmemeNedeni { get; set; }

    public List<SevkiyatPlaniCariRaporuToplamRM> Toplamlar { get; set; }
    public List<SevkiyatPlaniCariRaporuMalzemeRM> Malzemeler { get; set; }
    public List<SevkiyatPlaniCariRaporuGrupRM> Gruplar { get; set; }

    /// <summary>
    /// Every list starts empty, so Toplamlar, Malzemeler and Gruplar can be read or added to
    /// without a null check unless a caller later assigns null.
    /// </summary>
    public SevkiyatPlaniCariRaporuCariRM()
    {
        Toplamlar = new();
        Malzemeler = new();
        Gruplar = new();
    }
}
