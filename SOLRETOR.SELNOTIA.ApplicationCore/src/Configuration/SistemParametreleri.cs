/*
 * Holds system-wide settings as one settable object: currencies, e-document flags and templates,
 * invoice creation on slip posting, tracking-line splitting, minimum lot quantities for listings,
 * object service and API connection values, and component and stock-place checks. Each property
 * carries a DataAnnotations Display name, and some carry a Description, as metadata for whatever
 * shows or edits them. Property initialisers set the starting values of a fresh instance; every
 * other property starts at its type's default, so bools are false, numbers zero, nullable ids null
 * and enums their zero member. Several enums used by settings are declared alongside.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Configuration;

public class SistemParametreleri
{
    [Display(Name = "Para Birimi")]
    public DovizTuruSatirlar ParaBirimi { get; set; }

    [Display(Name = "Döviz Kur Alanı")]
    public DovizKurAlani DovizKurAlani { get; set; }

    [Display(Name = "İrsaliye Taşıyıcı Varsayılan")]
    public int? IrsaliyeTasiyiciVarsayilan { get; set; }
    
    [Display(Name = "Firma E-İrsaliye Mükellefi")]
    public bool FirmaEIrsaliyeMukellefi { get; set; }
    
    [Display(Name = "Firma E-Fatura Mükellefi")]
    public bool FirmaEFaturaMukellefi { get; set; }
    
    [Display(Name = "Mal Çıkış Fişi İşlendiğinde Fatura Oluştur")]
    public bool MalCikisFisiIslendigindeFaturaOlustur { get; set; }
    
    [Display(Name = "Mal Kabul Fişi İşlendiğinde Fatura Oluştur")]
    public bool MalKabulFisiIslendigindeFaturaOlustur { get; set; }
    
    [Display(Name = "Satın Alma İade Fişi İşlendiğinde Fatura Oluştur")]
    public bool SatinAlmaIadeFisiIslendigindeFaturaOlustur { get; set; }
    
    [Display(Name = "Satış İade Fişi İşlendiğinde Fatura Oluştur")]
    public bool SatisIadeFisiIslendigindeFaturaOlustur { get; set; }

    [Display(Name = "Mal Çıkış Fişi Varsayılan Fiş Türü")]
    public MalCikisFisiTur MalCikisFisiVarsayilanFisTuru { get; set; } = MalCikisFisiTur.ToptanSatis;
    
    [Display(Name = "Satış İade Fişi Varsayılan Fiş Türü")]
    public SatisIadeFisiTur SatisIadeFisiVarsayilanFisTuru { get; set; } = SatisIadeFisiTur.ToptanSatis;

    
    [Display(Name = "Depo Transfer Fişi İşlendiğinde İzleme Satırlarını Ayır")]
    [Description("Eğer birden fazla seri/lot/izleme/stok yeri satırı varsa ERP fişinde ayrı malzeme satırı olarak işlenir")]
    public bool DepoTransferFisiIslerkenIzlemeSatirlariniAyir { get; set; }
    
    [Display(Name = "Mal Çıkış Fişi İşlendiğinde İzleme Satırlarını Ayır")]
    [Description("Eğer birden fazla seri/lot/izleme/stok yeri satırı varsa ERP fişinde ayrı malzeme satırı olarak işlenir")]
    public bool MalCikisFisiIslerkenIzlemeSatirlariniAyir { get; set; }
    
    [Display(Name = "Mal Kabul Fişi İşlendiğinde İzleme Satırlarını Ayır")]
    [Description("Eğer birden fazla seri/lot/izleme/stok yeri satırı varsa ERP fişinde ayrı malzeme satırı olarak işlenir")]
    public bool MalKabulFisiIslerkenIzlemeSatirlariniAyir { get; set; }

    [Display(Name = "E-İrsaliye Şablonu")]
    public int? EIrsaliyeSablonu { get; set; }
    
    [Display(Name = "E-Fatura Şablonu")]
    public int? EFaturaSablonu { get; set; }
    
    [Display(Name = "E-Arşiv Fatura Şablonu")]
    public int? EArsivFaturaSablonu { get; set; }

    [Display(Name = "Mal Cıkışta Listelenecek Minimum Lot Miktarı")]
    public double MalCikisListelenecekMinimumLotMiktari { get; set; }
    
    [Display(Name = "Depo Transferinde Listelenecek Minimum Lot Miktarı")]
    public double DepoTransferListelenecekMinimumLotMiktari { get; set; }
    
    [Display(Name = "Sayımda Listelenecek Minimum Lot Miktarı")]
    public double SayimListelenecekMinimumLotMiktari { get; set; }

    [Display(Name = "SOLRETOR Object Servisi Kullanılsın")]
    public bool ObjectServiceKullan { get; set; }
    
    [Display(Name = "SOLRETOR Object Servisi IP")]
    public string ObjectServiceIP { get; set; } = "192.168.1.";
    
    [Display(Name = "SOLRETOR Object Servisi Port")]
    public int ObjectServicePort { get; set; } = 37078;
    
    [Display(Name = "SOLRETOR Object Servisi Api Key")]
    public string ObjectServiceApiKey { get; set; } = string.Empty;

    [Display(Name = "Birimli Barkod Hane Sayısı")]
    public int BirimliBarkodHaneSayisi { get; set; }
    
    [Display(Name = "Bileşen Kontrol Türü")]
    [Description("Mal çıkış fişi satırlarına bileşenlerin hangi kaynaktan oluşturulacağını belirler. Sevkiyat Bileşen: VELNONIX reçeteleri, Malzeme Bileşen: SELNOTIA malzeme bileşenleri")]
    public BilesenKontrolTuru BilesenKontrolTuru { get; set; }

    [Display(Name = "Bileşen Mamulleri de Kontrol Et")]
    [Description("Hayır ise; satır bileşen miktarları mamul miktarını tamamladığında otomatik olarak satır miktarı da artırılır")]
    public bool SevkiyatBilesenMamullerideKontrolEt { get; set; }

    [Display(Name = "Varsayılan SELNOTIA Stok Yeri Kontrol Türü")]
    [Description("Yeni oluşturulan fişlere atanır, SELNOTIA stok yeri kontrolünün hangi aşamada yapılacağını belirler")]
    public SELNOTIAStokYeriKontrolTuru VarsayilanSELNOTIAStokYeriKontrolTuru { get; set; }
    
    [Display(Name = "SELNOTIA İzleme Numarası Seçimi Zorunluluğu")]
    [Description("SELNOTIA izleme numarası girişinin yapılmış olmasını zorunlu kılar")]
    public bool SELNOTIAIzlemeNumarasiSecimiZorunlulugu { get; set; }
    
    [Display(Name = "Giriş İşlemlerinde SELNOTIA İzleme Numarası Oluştur")]
    [Description("Malzeme girişi yapılan modüllerde satırlara izleme numarası şablonundan sıradaki değer ataması yapılır")]
    public bool GirisIslemlerindeSELNOTIAIzlemeNumarasiOlustur { get; set; }
    
    [Display(Name = "SELNOTIA Stok Yeri Zorunlu Ambarlar")]
    [Description("Seçilen ambarlardaki fiş/satırlar için SELNOTIA stok yeri seçimi zorunlu kılınır")]
    public List<short> SELNOTIAStokYeriZorunluAmbarlar { get; set; } = [];
    
    [Display(Name = "R-MES Api Host")]
    public string VELNONIXApiHost { get; set; } = "http://127.0.0.1:37001";

    [Display(Name = "R-MES Api Token")]
    public string VELNONIXApiAuthToken { get; set; } = string.Empty;
}

/// <summary>
/// Backed by short like the other enums here; DetayliGorunum is 0 and so is what an unset value
/// reads as.
/// </summary>
public enum FisSatiriGorunumTuru : short
{
    [Display(Name = "Detaylı Görünüm")]
    DetayliGorunum,
    
    [Display(Name = "Basit Görünüm")]
    BasitGorunum
}

/// <summary>
/// Tumu is 0, so an unset grouping means no grouping; the four grouping keys follow as 1 to 4.
/// </summary>
public enum FisSatirlariGruplamaTuru : short
{
    [Display(Name = "Tümü")]
    Tumu,

    [Display(Name = "Malzemelere Göre Grupla")]
    MalzemeyeGoreGrupla,

    [Display(Name = "Cariye Göre Grupla")]
    CariyeGoreGrupla,

    [Display(Name = "Sevkiyat Adresine Göre Grupla")]
    SevkiyatAdresineGoreGrupla,

    [Display(Name = "Siparişe Göre Grupla")]
    SipariseGoreGrupla
}

/// <summary>
/// Zero-based underneath and one-based in labels: Tur1 is 0 and Tur4 is 3, so the label's number is
/// the stored value plus 1.
/// </summary>
public enum DovizKurAlani : short
{
    [Display(Name = "1. Tür")]
    Tur1,
    
    [Display(Name = "2. Tür")]
    Tur2,

    [Display(Name = "3. Tür")]
    Tur3,

    [Display(Name = "4. Tür")]
    Tur4
}

/// <summary>
/// IlkSatir is 0 and the default; SonSatir is 1.
/// </summary>
public enum TerminalYeniFisSatiriEklemeYeri : short
{
    [Display(Name = "İlk Satır")]
    IlkSatir,
    
    [Display(Name = "Son Satır")]
    SonSatir
}

/// <summary>
/// YenidenEskiye is 0, so an unset order lists newest first.
/// </summary>
public enum TerminalFisListelemeTuru : short
{
    [Display(Name = "Yeniden Eskiye")]
    YenidenEskiye,
    
    [Display(Name = "Eskiden Yeniye")]
    EskidenYeniye
}

/// <summary>
/// SevkiyatBileseni (1) and MalzemeBileseni (2) pick between the two component sources named in
/// their Display text.
/// </summary>
public enum BilesenKontrolTuru : short
{
    [Display(Name = "Kullanılmıyor")]
    Kullanilmiyor,

    [Display(Name = "Sevkiyat Bileşen (VELNONIX Reçete)")]
    SevkiyatBileseni,

    [Display(Name = "Malzeme Bileşen (SELNOTIA)")]
    MalzemeBileseni
}
