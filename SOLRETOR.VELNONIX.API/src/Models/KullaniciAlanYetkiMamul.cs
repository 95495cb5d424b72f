using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.API.Models;

/// <summary>
/// Üretim mamul satırlarındaki alanlar için alan bazlı yetki bayrakları.
/// </summary>
public class KullaniciAlanYetkiMamul
{
    /// <summary>
    /// Each flag matches one COLUMNYETKI row of TURU 2 (seeded by V099); the Display name is the
    /// stored COLADI, spelling included.
    /// </summary>
    [Display(Name = "Tür")] public bool Tur { get; set; }
    [Display(Name = "Mamul Kodu")] public bool MamulKodu { get; set; }
    [Display(Name = "Mamul Açıklaması")] public bool MamulAciklamasi { get; set; }
    [Display(Name = "Mamul Açıklaması 2")] public bool MamulAciklamasi2 { get; set; }
    [Display(Name = "Mamul Açıklaması 3")] public bool MamulAciklamasi3 { get; set; }
    [Display(Name = "Variant Bilgisi")] public bool VariantBilgisi { get; set; }
    [Display(Name = "Miktar")] public bool Miktar { get; set; }
    [Display(Name = "Miktar Birim")] public bool MiktarBirim { get; set; }
    [Display(Name = "Miktar Oran")] public bool MiktarOran { get; set; }
    [Display(Name = "Ek Açıklama")] public bool EkAciklama { get; set; }
    [Display(Name = "Ambar")] public bool Ambar { get; set; }
    [Display(Name = "İşlem Sırası")] public bool IslemSirasi { get; set; }
    [Display(Name = "İzleme")] public bool Izleme { get; set; }
    [Display(Name = "Logo Hareket Özel Kodu 1")] public bool LogoHareketOzelKodu1 { get; set; }
    [Display(Name = "Logo Hareket Özel Kodu 2")] public bool LogoHareketOzelKodu2 { get; set; }
    [Display(Name = "Mamul Öellik Seti")] public bool MamulOzellikSeti { get; set; }
    [Display(Name = "Mamul Birim Çevrimi")] public bool MamulBirimCevrimi { get; set; }
    [Display(Name = "Paketleme miktarı")] public bool PaketlemeMiktari { get; set; }
}
