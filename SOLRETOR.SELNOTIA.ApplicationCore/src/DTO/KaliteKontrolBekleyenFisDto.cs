/*
 * Carries one receipt waiting for quality control, with its number, date, check count and status,
 * plus the nullable latest entry Id, date, form Id and form description.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO;

public class KaliteKontrolBekleyenFisDto
{
    public int Id { get; set; }
    public string FisNo { get; set; } = string.Empty;
    public DateTime Tarih { get; set; }
    public int KontrolAdedi { get; set; }

    /// <summary>
    /// SELNOTIAMalKabulFisi.Durumu alanıyla aynı anlamı taşır.
    /// </summary>
    public Models.KaliteKontrolDurumu Durumu { get; set; }

    public int? SonGirisId { get; set; }
    public DateTime? SonGirisTarihi { get; set; }
    public int? SonFormId { get; set; }
    public string? SonFormAciklama { get; set; }
}
