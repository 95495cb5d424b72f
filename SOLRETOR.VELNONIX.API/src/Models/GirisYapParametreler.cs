namespace SOLRETOR.VELNONIX.API.Models;

/// <summary>
/// Login request of api/Sistem/Giris; both strings start empty, not null.
/// </summary>
public class GirisYapParametreler
{
    public GirisYapParametreler()
    {
        KullaniciAdi = string.Empty;
        Parola = string.Empty;
    }

    public string KullaniciAdi { get; set; }

    /// <summary>
    /// Plain password; it is compared after CryptoManager.KullaniciBilgisiSifrele with the user id.
    /// </summary>
    public string Parola { get; set; }
}
