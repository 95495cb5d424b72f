/*
 * Carries one receipt line waiting for quality control, repeating its receipt's Id, number and
 * date beside the line's material code, description, order number, check count and status.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO;

public class KaliteKontrolBekleyenFisSatiriDto
{
    public int Id { get; set; }
    public int FisId { get; set; }
    public string FisNo { get; set; } = string.Empty;
    public DateTime FisTarihi { get; set; }
    public string MalzemeKodu { get; set; } = string.Empty;
    public string MalzemeAciklamasi { get; set; } = string.Empty;
    public short SiraNo { get; set; }
    public int KontrolAdedi { get; set; }

    /// <summary>
    /// SELNOTIAMalKabulFisiSatiri.Durumu alanıyla aynı anlamı taşır.
    /// </summary>
    public Models.KaliteKontrolDurumu Durumu { get; set; }

    /// <summary>
    /// The four Son fields are nullable, so all of them can stay empty when there is no latest
    /// entry.
    /// </summary>
    public int? SonGirisId { get; set; }
    public DateTime? SonGirisTarihi { get; set; }
    public int? SonFormId { get; set; }
    public string? SonFormAciklama { get; set; }
}
