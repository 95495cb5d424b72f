using SOLRETOR.Logo.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

/// <summary>
/// Login result; every string starts empty so the response never holds null for them.
/// </summary>
public class GirisYapSonuc
{
    public GirisYapSonuc()
    {
        KullaniciAdi = string.Empty;
        ERPVeritabani = string.Empty;
        FirmaAdi = string.Empty;
        DonemAdi = string.Empty;
        Token = string.Empty;
        SELNOTIAVersiyon = string.Empty;
        LisansNo = string.Empty;
        SELNOTIAVeriTabani = string.Empty;
    }

    /// <summary>
    /// Id of the logged-in user.
    /// </summary>
    public int KullaniciId { get; set; }

    /// <summary>
    /// Giriş yapılan kullanıcı adı
    /// </summary>
    public string KullaniciAdi { get; set; }

    /// <summary>
    /// ERP veritabanı adı
    /// </summary>
    public string ERPVeritabani { get; set; }

    /// <summary>
    /// Firma No
    /// </summary>
    public short FirmaNo { get; set; }

    /// <summary>
    /// Firma adı
    /// </summary>
    public string FirmaAdi { get; set; }

    /// <summary>
    /// Dönem No
    /// </summary>
    public short DonemNo { get; set; }

    /// <summary>
    /// Dönem adı
    /// </summary>
    public string DonemAdi { get; set; }

    /// <summary>
    /// Yerel para birimi
    /// </summary>
    public CURTYPE YerelParaBirimi { get; set; }

    /// <summary>
    /// Raporlama parabirimi türü
    /// </summary>
    public CURTYPE RaporlamaDovizTuru { get; set; }

    /// <summary>
    /// JWT token
    /// </summary>
    public string Token { get; set; }

    /// <summary>
    /// SELNOTIA Versiyon
    /// </summary>
    public string SELNOTIAVersiyon { get; set; }

    /// <summary>
    /// SELNOTIA versiyon revizyon numarası
    /// </summary>
    public int SELNOTIAVersionRevisionNo { get; set; }

    /// <summary>
    /// Lisans Numarası
    /// </summary>
    public string LisansNo { get; set; }

    /// <summary>
    /// SELNOTIA veritabanı adı
    /// </summary>
    public string SELNOTIAVeriTabani { get; set; }

    /// <summary>
    /// Format paketinde VELNONIX Entity ye ait tabloların bulunup bulunmadığı
    /// </summary>
    public bool IntegrationVELNONIX { get; set; }
}
