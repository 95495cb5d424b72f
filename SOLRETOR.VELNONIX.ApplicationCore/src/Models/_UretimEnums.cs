/*
 * Four enums with Turkish Display labels: a long bit mask of station buttons, a two-state station
 * status, four capacity calculation methods numbered 1 to 4, and five capacity quantity kinds
 * numbered 0 to 4. Only IstasyonButon uses power-of-two values, so its members can be combined
 * into one mask, while each of the other three holds a single choice.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// Bu Enum Tüm İstasyonlarda Etkilidir. Silmeyiniz
    /// </summary>
    public enum IstasyonButon : long
    {
        /// <summary>
        /// Each button is a distinct power of two from 2^0 to 2^31, so any set of buttons fits in
        /// one long. Bits 2^22, 2^23 and 2^29 are not assigned. Declaration order is not bit order:
        /// Ozellikler is 2^20 but is listed before Paketleme at 2^10.
        /// </summary>
        [Display(Name = "İstasyonDeğiştir")]
        IstasyonDegistir = 1,
        [Display(Name = "Yukarı")]
        Yukari = 2,
        [Display(Name = "Aşağı")]
        Asagi = 4,
        [Display(Name = "Başlat")]
        Baslat = 8,
        [Display(Name = "Durdur")]
        Durdur = 16,
        [Display(Name = "Tamamlandı")]
        Tamamlandi = 32,
        [Display(Name = "İptal")]
        Iptal = 64,
        [Display(Name = "Park")]
        Park = 128,
        [Display(Name = "Üretim Detayları ")]
        UretimDetaylari = 256,
        [Display(Name = "Üretim Sevk")]
        UretimSevk = 512,
        [Display(Name = "Özellikler")]
        Ozellikler = 1024 * 1024,
        [Display(Name = "Paketleme")]
        Paketleme = 1024,
        [Display(Name = "Ek Açıklamalar")]
        EkAciklamalar = 1024 * 2,
        [Display(Name = "Parktakileri Göster")]
        ParktakileriGoster = 1024 * 4,
        [Display(Name = "Yenile")]
        Yenile = 1024 * 8,
        [Display(Name = "Yazdır")]
        Yazdir = 1024 * 16,
        [Display(Name = "Mamul Etiket Yazdır")]
        MamulEtiketYazdir = 1024 * 32,
        [Display(Name = "Dokümanlar")]
        Dokumanlar = 1024 * 64,
        [Display(Name = "Seri/Lot")]
        SeriLot = 1024 * 128,
        [Display(Name = "İstasyon Aç/Kapat")]
        IstasyonAcKapat = 1024 * 256,
        [Display(Name = "Süreci Bekleyenler")]
        SureciBekleyenler = 1024 * 512,
        [Display(Name = "Makine Ekipman İşlemleri")]
        MakineEkipmanIslemleri = 1024 * 1024 * 2,
        [Display(Name = "Depo Kontrol")]
        DepoKontrol = 1024 * 1024 * 16,
        [Display(Name = "Tarif")]
        Tarif = 1024 * 1024 * 32,
        [Display(Name = "Istasyon Durma Nedenleri")]
        IstasyonDurmaNedenleri = 1024 * 1024 * 64,
        [Display(Name = "Proses Kalite Kontrol")]
        KaliteKontrol = 1024 * 1024 * 128,
        [Display(Name = "Terazi ")]
        Terazi = 1024 * 1024 * 256,
        [Display(Name = "Paketleme Üretim")]
        PaketlemeUretim = 1024 * 1024 * 1024,
        /// <summary>
        /// The L suffix makes the product long. In int arithmetic, 1024 * 1024 * 1024 * 2 is
        /// 2147483648, one past int.MaxValue, and an overflowing constant expression does not
        /// compile.
        /// </summary>
        [Display(Name = "Üretim Planlama")]
        UretimPlanlama = 1024L * 1024 * 1024 * 2,
    }

    public enum IstasyonDurum : short
    {
        [Display(Name = "Durdu")]
        Durdu = 0,
        [Display(Name = "Başladı")]
        Basladi = 1
    }

    /// <summary>
    /// Numbering starts at 1, so 0 names no method.
    /// </summary>
    public enum KapasiteHesaplamaYontemi : short
    {
        [Display(Name = "Hız Bazlı")]
        Hiz = 1,
        [Display(Name = "Çevrim Bazlı")]
        Cevrim = 2,
        [Display(Name = "Parti Bazlı")]
        Parti = 3,
        [Display(Name = "Sabit Süre")]
        SabitSure = 4
    }

    /// <summary>
    /// Adet at 0 is the default quantity kind.
    /// </summary>
    public enum KapasiteMiktarBirimiTuru : short
    {
        [Display(Name = "Adet")]
        Adet = 0,
        [Display(Name = "Uzunluk")]
        Uzunluk = 1,
        [Display(Name = "Alan")]
        Alan = 2,
        [Display(Name = "Hacim")]
        Hacim = 3,
        [Display(Name = "Ağırlık")]
        Agirlik = 4
    }
}
