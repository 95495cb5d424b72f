/*
 * ProsesKaliteKontrolFormViewModel ties one form to a UretimId and holds its fields as
 * ProsesKaliteKontrolFormAlanDegerViewModel items, each pairing field members (AlanId, AlanTuru,
 * AlanAciklamasi) with value members and optional option and image lists.
 * ProsesKaliteKontrolFormKaydiViewModel summarises a saved entry, and
 * ProsesKaliteKontrolFormUretimViewModel adds a saved-form count to an Uretim.
 */
using SOLRETOR.VELNONIX.API.Core.Entity;

namespace SOLRETOR.VELNONIX.API.Core.Models;

public class ProsesKaliteKontrolFormAlanDegerViewModel
{
    public int AlanId { get; set; }
    public ProsesKaliteKontrolFormAlanTuru AlanTuru { get; set; }
    public string AlanAciklamasi { get; set; } = null!;
    /// <summary>
    /// This member and every value member after it are nullable, so a field can be listed with no
    /// value set.
    /// </summary>
    public int? DegerId { get; set; }
    public string? Deger { get; set; }
    public decimal? BaslangicDeger { get; set; }
    public decimal? BitisDeger { get; set; }
    public string? EkAciklama { get; set; }
    public List<string>? Secenekler { get; set; }
    public List<ProsesKaliteFormFotograf>? Goruntuler { get; set; }
}

public class ProsesKaliteKontrolFormKaydiViewModel
{
    public int Id { get; set; }
    public DateTime KayitTarihi { get; set; }
    public int KaydedenKullaniciId { get; set; }
    public string KaydedenKullanici { get; set; } = null!;
    /// <summary>
    /// The three editor members are nullable, while the creator members are not.
    /// </summary>
    public DateTime? DuzenlemeTarihi { get; set; }
    public int? DuzenleyenKullaniciId { get; set; }
    public string? DuzenleyenKullanici { get; set; }
    public ProsesKaliteKontrolFormGirisiSonuc Sonuc { get; set; }
}

public class ProsesKaliteKontrolFormUretimViewModel : Uretim
{
    public int KayitliProsesKaliteKontrolFormAdedi { get; set; }
}

public class ProsesKaliteKontrolFormViewModel
{
    public int? KayitId { get; set; }
    public int UretimId { get; set; }
    public int FormId { get; set; }
    public String FormAdi { get; set; } = null!;
    public bool? OzellikleriniGoster { get; set; }
    public bool MamulResimleriniGoster { get; set; }
    public ProsesKaliteKontrolFormGirisiSonuc Sonuc { get; set; }
    /// <summary>
    /// Initialised to null!, so the list stays null until it is assigned, even though it is
    /// declared non-nullable.
    /// </summary>
    public List<ProsesKaliteKontrolFormAlanDegerViewModel> AlanVeDegerler { get; set; } = null!;
}
