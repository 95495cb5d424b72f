namespace SOLRETOR.SELNOTIA.ApplicationCore.Views;

/// <summary>
/// Counts and messages from a bulk operation.
/// </summary>
public class TopluIslemSonuc
{
    /// <summary>
    /// Toplam kayıt adedi
    /// </summary>
    public int KayitAdedi { get; set; }

    /// <summary>
    /// Başarılı tamamlanmış işlem sayısı
    /// </summary>
    public int BasariliAdet { get; set; }

    /// <summary>
    /// Başarısızlıkla sonlanmış işlem sayısı 
    /// </summary>
    public int BasarisizAdet { get; set; }

    /// <summary>
    /// En az bir kayıt başarısız ise true döner.
    /// </summary>
    public bool Hata => BasarisizAdet > 0; 

    /// <summary>
    /// İşlem sonrası mesajlar
    /// </summary>
    public List<string> Mesajlar { get; set; }

    /// <summary>
    /// Messages start as an empty list ready for appending.
    /// </summary>
    public TopluIslemSonuc()
    {
        Mesajlar = new List<string>();
    }
}
