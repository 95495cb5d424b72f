using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.API.Models;

/// <summary>
/// Üretim sarf satırlarındaki alanlar için alan bazlı yetki bayrakları.
/// </summary>
public class KullaniciAlanYetkiSarf
{
    /// <summary>
    /// Each flag matches one COLUMNYETKI row of TURU 3 (seeded by V099); the Display name is the
    /// stored COLADI, spelling included.
    /// </summary>
    [Display(Name = "Tür")] public bool Tur { get; set; }
    [Display(Name = "Malzeme Türü")] public bool MalzemeTuru { get; set; }
    [Display(Name = "YM Bilgisi")] public bool YMBilgisi { get; set; }
    [Display(Name = "Sarf Kodu")] public bool SarfKodu { get; set; }
    [Display(Name = "Sarf Açıklaması")] public bool SarfAciklamasi { get; set; }
    [Display(Name = "Sarf Açıklaması 2")] public bool SarfAciklamasi2 { get; set; }
    [Display(Name = "Sarf Açıklaması 3")] public bool SarfAciklamasi3 { get; set; }
    [Display(Name = "Variant Bilgisi")] public bool VariantBilgisi { get; set; }
    [Display(Name = "Ek Açıklama")] public bool EkAciklama { get; set; }
    [Display(Name = "Miktar")] public bool Miktar { get; set; }
    [Display(Name = "Miktar Birim")] public bool MiktarBirim { get; set; }
    [Display(Name = "Fire Oran")] public bool FireOran { get; set; }
    [Display(Name = "Fire Miktarı")] public bool FireMiktari { get; set; }
    [Display(Name = "İzleme")] public bool Izleme { get; set; }
    [Display(Name = "Hareket Özel Kodu")] public bool HareketOzelKodu { get; set; }
    [Display(Name = "Logo Hareket Özel Kodu 1")] public bool LogoHareketOzelKodu1 { get; set; }
    [Display(Name = "Logo Hareket Özel Kodu 2")] public bool LogoHareketOzelKodu2 { get; set; }
    [Display(Name = "Paketleme Miktar Girişi")] public bool PaketlemeMiktarGirisi { get; set; }
}
