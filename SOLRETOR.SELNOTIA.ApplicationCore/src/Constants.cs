using SOLRETOR.SELNOTIA.ApplicationCore.Text.Barcode;

namespace SOLRETOR.SELNOTIA.ApplicationCore;

/// <summary>
/// Application-wide constants and shared static state for barcode, print and license handling.
/// </summary>
public static class Constants
{
    public const int VersionRevisionNo = 6;

    /// <summary>
    /// SELNOTIA veritabaninda varsayilan lisans bilgileri tablosunda yazilim tarafindan lisans bilgilerinin okunacagi lisans kaydina ait yazilim kodu alani bu degere sahiptir. 
    /// </summary>
    public const string LisansYazilimKodu = "r-dys";

    /// <summary>
    /// Text encrypting and decrypting parametrelerinden birisi 
    /// </summary>
    public const string TextCryptoKey = "<TEXT_CRYPTO_KEY>";

    /// <summary>
    /// İzlenen malzemeli barkod okutmada birimli malzemenin EAN13 standartındaki barkodunun uzunluğu
    /// </summary>
    public const int BirimliBarkodUzunluk = 13;

    /// <summary>
    /// Koli ve palet etiket yazdırma için maksimum kuyruğa bekleme süresi (10 dakika)
    /// </summary>
    public const int YazdirmaZamanAsimSuresiDakika = 10;

    /// <summary>
    /// Varsayılan son kullanma tarihi - Yıl sonu
    /// Mevcut yılın 31 Aralık tarihini döndürür
    /// </summary>
    public static DateTime VarsayilanSonKullanmaTarihi => new DateTime(DateTime.Today.Year, 12, 31);

    /// <summary>
    /// Akılı barkod dönüşümleri için kullanılan global dictionary
    /// </summary>
    public static Dictionary<string, string> AkilliBarkodDonusumler = new Dictionary<string, string>();
}
