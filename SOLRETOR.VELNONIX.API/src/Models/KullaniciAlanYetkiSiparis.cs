/*
 * One bool per field of production order lines, each tied to a stored column name through its
 * Display attribute, so a user's field permissions on those lines travel as one object, as
 * GirisYapSonuc.SiparisAlanYetkiler.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.API.Models;

/// <summary>
/// Üretim sipariş satırlarındaki alanlar için alan bazlı yetki bayrakları.
/// </summary>
public class KullaniciAlanYetkiSiparis
{
    /// <summary>
    /// Each flag matches one COLUMNYETKI row of TURU 4 (seeded by V099); the Display name is the
    /// stored COLADI, spelling included.
    /// </summary>
    [Display(Name = "Tür")] public bool Tur { get; set; }
    /// <summary>
    /// The property names are plain ASCII, while the Display text keeps the Turkish letters,
    /// because the Display text, not the property name, has to equal the stored value.
    /// </summary>
    [Display(Name = "Sipariş Tarihi")] public bool SiparisTarihi { get; set; }
    [Display(Name = "Belge No")] public bool BelgeNo { get; set; }
    [Display(Name = "Variant Bilgisi")] public bool VariantBilgisi { get; set; }
    [Display(Name = "Cari Kod")] public bool CariKod { get; set; }
    [Display(Name = "Cari Ünvanı")] public bool CariUnvani { get; set; }
    [Display(Name = "Sipariş No")] public bool SiparisNo { get; set; }
    [Display(Name = "Sipariş Termin Tarihi")] public bool SiparisTerminTarihi { get; set; }
    /// <summary>
    /// "Dokuman" is written without the Turkish "ü".
    /// </summary>
    [Display(Name = "Dokuman İzleme No")] public bool DokumanIzlemeNo { get; set; }
    [Display(Name = "Müşteri Sipariş No")] public bool MusteriSiparisNo { get; set; }
    [Display(Name = "Miktar")] public bool Miktar { get; set; }
    [Display(Name = "Satır Açıklaması")] public bool SatirAciklamasi { get; set; }
    /// <summary>
    /// In all six of these flags the Display text reads "Açıkalama", while the property name reads
    /// "Aciklama".
    /// </summary>
    [Display(Name = "Sipariş Açıkalama 1")] public bool SiparisAciklama1 { get; set; }
    [Display(Name = "Sipariş Açıkalama 2")] public bool SiparisAciklama2 { get; set; }
    [Display(Name = "Sipariş Açıkalama 3")] public bool SiparisAciklama3 { get; set; }
    [Display(Name = "Sipariş Açıkalama 4")] public bool SiparisAciklama4 { get; set; }
    [Display(Name = "Sipariş Açıkalama 5")] public bool SiparisAciklama5 { get; set; }
    /// <summary>
    /// A new order-line field needs a property here and its own TURU 4 row with the same text.
    /// </summary>
    [Display(Name = "Sipariş Açıkalama 6")] public bool SiparisAciklama6 { get; set; }
}
