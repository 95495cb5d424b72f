using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.API.Models;

/// <summary>
/// Login result; every string starts empty and every list empty, so the response never holds null
/// for them.
/// </summary>
public class GirisYapSonuc
{
    public GirisYapSonuc()
    {
        Token = string.Empty;
        Rol = string.Empty;
        Yetkiler = new List<KullaniciYetki>();
        UretimAlanYetkiler = new KullaniciAlanYetkiUretim();
        MamulAlanYetkiler = new KullaniciAlanYetkiMamul();
        SarfAlanYetkiler = new KullaniciAlanYetkiSarf();
        SiparisAlanYetkiler = new KullaniciAlanYetkiSiparis();
        VELNONIXVersiyon = string.Empty;
        APIVersiyon = string.Empty;
        VeritabaniERP = string.Empty;
        VeritabaniVELNONIX = string.Empty;
        LisansNo = string.Empty;
    }

    /// <summary>
    /// JWT token
    /// </summary>
    public string Token { get; set; }

    /// <summary>
    /// "ADMIN" for the user with Id 1, otherwise empty.
    /// </summary>
    public string Rol { get; set; }

    /// <summary>
    /// Permissions granted by the user's decoded permission string.
    /// </summary>
    public List<KullaniciYetki> Yetkiler { get; set; }

    /// <summary>
    /// Üretim alan yetkileri
    /// </summary>
    public KullaniciAlanYetkiUretim UretimAlanYetkiler { get; set; }

    /// <summary>
    /// Üretim mamul alan yetkileri
    /// </summary>
    public KullaniciAlanYetkiMamul MamulAlanYetkiler { get; set; }

    /// <summary>
    /// Üretim sarf alan yetkileri
    /// </summary>
    public KullaniciAlanYetkiSarf SarfAlanYetkiler { get; set; }

    /// <summary>
    /// Üretim sipariş alan yetkileri
    /// </summary>
    public KullaniciAlanYetkiSiparis SiparisAlanYetkiler { get; set; }

    /// <summary>
    /// VELNONIX versiyon (VERS tablosu)
    /// </summary>
    public string VELNONIXVersiyon { get; set; }

    /// <summary>
    /// API versiyon
    /// </summary>
    public string APIVersiyon { get; set; }

    /// <summary>
    /// ERP veritabanı adı
    /// </summary>
    public string VeritabaniERP { get; set; }

    /// <summary>
    /// VELNONIX veritabanı adı
    /// </summary>
    public string VeritabaniVELNONIX { get; set; }

    /// <summary>
    /// Firma No
    /// </summary>
    public short FirmaNo { get; set; }

    /// <summary>
    /// Dönem No
    /// </summary>
    public short DonemNo { get; set; }

    /// <summary>
    /// Terminal anahtarı; filled only by the terminal login.
    /// </summary>
    public string LisansNo { get; set; }
}
