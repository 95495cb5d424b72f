/*
 * Sixty-eight named entries backed by short, numbered 1 through 68 with no gaps. Each entry
 * carries a Turkish Display label that DataAnnotations-based UI code can show in place of the
 * member name. The labels name actions on recipes, production, expenses, offers, quality control,
 * request slips and station screens. Only the last two members add the VarsayilanAcik attribute
 * alongside Display.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// Numbering starts at 1, so default(GirisYetkileri), the 0 an unset field holds, matches no
    /// named member and Enum.IsDefined returns false for it. Every member states its value
    /// explicitly, so reordering lines never renumbers existing ones, and the next free number is
    /// 69. The short base type allows values up to 32767.
    /// </summary>
    public enum GirisYetkileri : short
    {
        /// <summary>
        /// Display(Name) only supplies a label. ToString still yields the identifier, for example
        /// ReceteEkle rather than the spaced text with Turkish letters.
        /// </summary>
        [Display(Name = "Reçete Ekle")]
        ReceteEkle = 1,
        [Display(Name = "Reçete Değiştir")]
        ReceteDegistir = 2,
        [Display(Name = "Reçete Sil")]
        ReceteSil = 3,
        [Display(Name = "Reçete Üretime Ekle")]
        ReceteUretimeEkle = 4,
        [Display(Name = "Reçete Yazdır")]
        ReceteYazdir = 5,
        [Display(Name = "Üretim Ekle")]
        UretimEkle = 6,
        [Display(Name = "Üretim Değiştir")]
        UretimDegistir = 7,
        [Display(Name = "Üretim Sil")]
        UretimSil = 8,
        [Display(Name = "Üretim Başlat")]
        UretimBaslat = 9,
        [Display(Name = "Üretim Tamamla")]
        UretimTamamla = 10,
        [Display(Name = "Üretim Geri Al")]
        UretimGeriAl = 11,
        [Display(Name = "Üretim İptal")]
        UretimIptal = 12,
        [Display(Name = "Üretim Yazdır")]
        UretimYazdir = 13,
        [Display(Name = "Gruplama")]
        Gruplama = 14,
        [Display(Name = "Masraf Ekle")]
        MasrafEkle = 15,
        [Display(Name = "Masraf Değiştir")]
        MasrafDegistir = 16,
        [Display(Name = "Masraf Sil")]
        MasrafSil = 17,
        [Display(Name = "Fiyatları Görebilir")]
        FiyatlariGorebilir = 18,
        [Display(Name = "Log Kayıtları")]
        LogKayitlari = 19,
        [Display(Name = "Ayarlar")]
        Ayarlar = 20,
        [Display(Name = "Yazdırma Tasarımı")]
        YazdirmaTasarimi = 21,
        [Display(Name = "Kullanıcı Hesapları")]
        KullaniciHesaplari = 22,
        [Display(Name = "Program Kayıt")]
        ProgramKayit = 23,
        [Display(Name = "Istasyon Ekran")]
        IstasyonEkran = 24,

        /// <summary>
        /// Blank lines split the list into groups, but numbering runs straight across them. Devir
        /// follows IstasyonEkran as 25, so the grouping has no numeric meaning.
        /// </summary>
        [Display(Name = "Devir")]
        Devir = 25,
        [Display(Name = "Teklif Ekle")]
        TeklifEkle = 26,
        [Display(Name = "Teklif Değiştir")]
        TeklifDegistir = 27,
        [Display(Name = "Teklif Sil")]
        TeklifSil = 28,
        [Display(Name = "Teklif Logo Fiş İşle")]
        TeklifLogoFisIsle = 29,
        [Display(Name = "Web Hooks Tanım")]
        WebHooksTanim = 30,
        [Display(Name = "Mobil Çıkış Kontrol Form Satır Onay")]
        MobilCikisKontrolFormSatirOnay = 31,
        [Display(Name = "İstasyon Ekranında Görsel Yükleyebilir")]
        IstasyonEkranindaGorselYukleyebilir = 32,
        [Display(Name = "İstasyon Ekranında Paketleme Düzenleme Yetkisi")]
        IstasyonEkranindaPaketlemeDuzenlemeYetkisi = 33,
        [Display(Name = "VELNONIX NG Kullanım Yetkisi")]
        VELNONIX_NG_KullanimYetkisi = 34,
        [Display(Name = "Parçalı Üretim Sevk Fişi Oluşturma")]
        ParcaliUretimSevkFisiOlusturma = 35,
        [Display(Name = "Parçalı Üretim Sevk Fişi İşleme")]
        ParcaliUretimSevkFisiIsleme = 36,
        [Display(Name = "Parçalı Üretim Ret Girebilir")]
        ParcaliUretimRetGirebilir = 37,
        [Display(Name = "Rota Operasyon İstasyon Silebilir")]
        RotaOperasyonIstasyonSilebilir = 38,

        [Display(Name = "Reçete Raporları")]
        ReceteRaporlari = 39,
        [Display(Name = "Üretim Raporları")]
        UretimRaporlari = 40,
        [Display(Name = "Üretim Sarf Görüntüleme Durumu")]
        UretimSarfGoruntulemeDurumu = 41,
        [Display(Name = "MRP")]
        MRP = 42,
        [Display(Name = "Lot Girilebilir")]
        LotGirilebilir = 43,
        [Display(Name = "Logo Satın Alma Siparişi Oluştur")]
        LogoSatinalmaSiparisiOlustur = 44,
        [Display(Name = "Logo Talep Fişi Oluştur")]
        LogoTalepFisiOlustur = 45,

        [Display(Name = "Kalite Kontrol Ekleyebilir")]
        KaliteKontrolEkleyebilir = 46,
        [Display(Name = "Kalite Kontrol Silebilir")]
        KaliteKontrolSilebilir = 47,
        [Display(Name = "Kalite Kontrol Düzenleyebilir")]
        KaliteKontrolDuzenleyebilir = 48,
        [Display(Name = "Kalite Kontrol Yazdırabilir")]
        KaliteKontrolYazdirabilir = 49,
        [Display(Name = "Tartıda Manuel Kullanım")]
        TartidaManuelKullanim = 50,

        [Display(Name = "İstasyon Sarf Miktar Değiştirebilir")]
        IstasyonSarfMiktarDegistirebilir = 51,
        [Display(Name = "İstasyon Fire Oranı ve Miktar Değiştirebilir")]
        IstasyonFireOraniVeMiktarDegistirebilir = 52,

        [Display(Name = "Sevk Üretim Miktar Bilgileri")]
        SevkUretimMiktarBilgileri = 53,
        [Display(Name = "Sevk Üretim Tablo Satır Silebilsin")]
        SevkUretimTabloSatirSilebilsin = 54,
        [Display(Name = "Sevk Üretim Sarf Malzemesi Ekleyebilsin")]
        SevkUretimSarfMalzemesiEkleyebilsin = 55,
        [Display(Name = "Sevk Üretim Sarf Çıkışlarını İzleyebilir")]
        SevkUretimSarfCikislariniIzleyebilir = 56,
        [Display(Name = "Sevk Üretim Fire Çıkışlarını İzleyebilir")]
        SevkUretimFireCikislariniIzleyebilir = 57,
        [Display(Name = "Sevk Üretim Tüketim Çıkışlarını İzleyebilir")]
        SevkUretimTuketimCikislariniIzleyebilir = 58,

        [Display(Name = "Talep Fişi Ekleme")]
        TalepFisiEkleme = 59,
        [Display(Name = "Talep Fişi Değiştirme")]
        TalepFisiDegistirme = 60,
        [Display(Name = "Talep Fişi Silme")]
        TalepFisiSilme = 61,
        [Display(Name = "Talep Fişi Kaydetme")]
        TalepFisiKaydetme = 62,
        [Display(Name = "Talep Fiş Durumu")]
        TalepFisDurumu = 63,

        [Display(Name = "Operatör Seçim Formu Kullanabilir")]
        OperatorSecimFormuKullanabilir = 64,
        [Display(Name = "İş Emri Gerçekleşmeleri Görüntüle")]
        IsEmriGerceklesmeleriGoruntule = 65,
        [Display(Name = "İş Emri Gerçekleşmeleri Değiştir")]
        IsEmriGerceklesmeleriDegistir = 66,

        /// <summary>
        /// PlanSeriLotlariniGoruntule (67) and GerceklesenSeriLotlariniGoruntule (68) are the only
        /// members with VarsayilanAcik. Attributes are metadata read through reflection and do not
        /// change the numeric values.
        /// </summary>
        [VarsayilanAcik, Display(Name = "Plan Seri/Lot Listesi Görüntülensin")]
        PlanSeriLotlariniGoruntule = 67,

        [VarsayilanAcik, Display(Name = "Gerçekleşen Seri/Lot Listesi Görüntülensin")]
        GerceklesenSeriLotlariniGoruntule = 68
    }
}
