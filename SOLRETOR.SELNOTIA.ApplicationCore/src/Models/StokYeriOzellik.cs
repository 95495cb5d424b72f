/*
 * Models one ordered attribute of a StokYeri, linked by StokYeriId, with a required Aciklama, a
 * Tur, a Birim and a text Deger, plus an Aktif flag and an optional Bolum. Birim and Deger may be
 * empty, but Aciklama may not.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

public class StokYeriOzellik
{
    public int Id { get; set; }
    public int StokYeriId { get; set; }
    public int? BolumId { get; set; }
    public short SiraNo { get; set; }
    [Required, MaxLength(250)] public string Aciklama { get; set; }
    public StokYeriOzellikTuru Tur { get; set; }
	[Required(AllowEmptyStrings = true), MaxLength(20)] public string Birim { get; set; }
	[Required(AllowEmptyStrings = true), MaxLength(250)] public string Deger { get; set; }
	public bool Aktif { get; set; }
    // Navigation Bagları
    public Bolum Bolum { get; set; }

    public StokYeriOzellik() : base()
    {
        this.Aciklama = string.Empty;
        this.Birim = string.Empty;
        this.Deger = string.Empty;
    }
}
