/*
 * Holds one boolean flag per field of the production record. Each flag carries a DataAnnotations
 * Display attribute whose Name gives a readable label, which metadata-based code can show instead
 * of the property name.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    /// <summary>
    /// Üretim kayıt ekranındaki/tablosundaki alanlar için alan bazlı yetki bayrakları.
    /// </summary>
    public class KullaniciAlanYetkiUretim
    {
        /// <summary>
        /// Every flag is an auto-property with no initialiser, so a new instance has all flags
        /// false until they are set one by one. The label comes only from Display: for example,
        /// BaslamaTarihi shows as "Son Başlama Tarihi".
        /// </summary>
        [Display(Name = "Üretim No")] public bool UretimNo { get; set; }
        [Display(Name = "Kayıt Tarihi")] public bool KayitTarihi { get; set; }
        [Display(Name = "Son Başlama Tarihi")] public bool BaslamaTarihi { get; set; }
        [Display(Name = "Son Bitiş Tarihi")] public bool BitisTarihi { get; set; }
        [Display(Name = "Termin Tarihi")] public bool TerminTarihi { get; set; }
        [Display(Name = "Üretim Açıklaması")] public bool UretimAciklamasi { get; set; }
        [Display(Name = "Belge No")] public bool BelgeNo { get; set; }
        [Display(Name = "Açıklama 2")] public bool Aciklama2 { get; set; }
        [Display(Name = "Açıklama 3")] public bool Aciklama3 { get; set; }
        [Display(Name = "Açıklama 4")] public bool Aciklama4 { get; set; }
        [Display(Name = "Özel Kod 1")] public bool OzelKod1 { get; set; }
        [Display(Name = "Özel Kod 2")] public bool OzelKod2 { get; set; }
        [Display(Name = "Özel Kod 3")] public bool OzelKod3 { get; set; }
        [Display(Name = "Dokuman İzleme No")] public bool DokumanIzlemeNo { get; set; }
        [Display(Name = "Müşteri Sipariş No")] public bool MusteriSiparisNo { get; set; }
        [Display(Name = "Ek Açıklama")] public bool EkAciklama { get; set; }
        [Display(Name = "Üretim özellikleri")] public bool UretimOzellikleri { get; set; }
        [Display(Name = "Kalite Kontrol Yapılsın")] public bool KaliteKontrolYapilsin { get; set; }
        [Display(Name = "İhracat Üretimi")] public bool IhracatUretimi { get; set; }
    }
}
