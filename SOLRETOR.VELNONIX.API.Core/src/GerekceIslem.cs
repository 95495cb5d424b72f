using System.ComponentModel.DataAnnotations;

/// <summary>
/// Gerekçe işlemi tipini ifade ederken kullanılan enum.
/// 
/// Gerekçe işlem tablosunda bayrak (flag) olarak tutulduğu için bu enum'da
/// flags attribute'ı ile işaretlendi.
/// </summary>
[Flags]
public enum GerekceIslem : Int16
{
    /// <summary>
    /// Hiçbir zaman kullanılmaması gereken default değer.
    /// </summary>
    [Display(Name = "Hiçbiri")]
    Hicbiri = 0x000,

    /// <summary>
    /// Başlat işlemini temsil eder.
    /// </summary>
    [Display(Name = "Başlat")]
    Baslat = 0x0001,

    /// <summary>
    /// Durdur işlemini temsil eder.
    /// </summary>
    [Display(Name = "Durdur")]
    Durdur = 0x0002,

    /// <summary>
    /// Tamamlandı işlemini temsil eder.
    /// </summary>
    [Display(Name = "Tamamlandı")]
    Tamamlandi = 0x0004,

    /// <summary>
    /// İptal işlemini temsil eder.
    /// </summary>
    [Display(Name = "İptal")]
    Iptal = 0x0008
}
