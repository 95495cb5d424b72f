/*
 * Flat report row for one MalzemeBilesen, built by MalzemeBilesenRaporuProvider.SatirOlustur.
 * Barkod holds the component's default barcode, its first barcode when none is flagged, or an
 * empty string.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalzemeBilesenRaporu;

public class MalzemeBilesenRaporuRM
{
    public int Id { get; set; }
    public required string ERPVeritabani { get; set; }
    public short FirmaNo { get; set; }

    public int AnaMalzemeId { get; set; }
    public required string AnaMalzemeKodu { get; set; }
    public required string AnaMalzemeAciklamasi { get; set; }

    /// <summary>
    /// Copied as is, so a null value passes through to the report.
    /// </summary>
    public int? BilesenMalzemeId { get; set; }
    public required string BilesenMalzemeKodu { get; set; }
    public required string BilesenMalzemeAciklamasi { get; set; }
    public required string Barkod { get; set; }

    public double En { get; set; }
    public double Boy { get; set; }
    public double Derinlik { get; set; }
    public double Kalinlik { get; set; }

    public required string Yon { get; set; }
    public required string Sekil { get; set; }
    public required string Ozellik { get; set; }
    public required string Birim { get; set; }

    public bool Aktif { get; set; }
    public DateTime OlusturmaTarihi { get; set; }
}
