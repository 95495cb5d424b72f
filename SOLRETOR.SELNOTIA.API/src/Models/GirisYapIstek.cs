/*
 * Request body with FirmaNo, DonemNo, KullaniciAdi and Parola, which GirisYapTerminalIstek
 * extends.
 */
namespace SOLRETOR.SELNOTIA.API.Models;

public class GirisYapIstek
{
    /// <summary>
    /// Both strings start empty, and a derived class runs this constructor before its own.
    /// </summary>
    public GirisYapIstek()
    {
        KullaniciAdi = string.Empty;
        Parola = string.Empty;
    }

    public short FirmaNo { get; set; }

    public short DonemNo { get; set; }

    public string KullaniciAdi { get; set; }

    public string Parola { get; set; }
}
