/*
 * Short-backed extra-time kinds: general setup categories numbered 1 to 6, and slicing-specific
 * ones numbered 11 to 14.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel.DataAnnotations;

    public enum EkSureTuru : short
    {
        [Display(Name = "Bağlama / Takma")]
        BaglamaTakma = 1,
        [Display(Name = "Sökme")]
        Sokme = 2,
        [Display(Name = "Temizlik")]
        Temizlik = 3,
        [Display(Name = "Ayar")]
        Ayar = 4,
        [Display(Name = "Bekleme")]
        Bekleme = 5,
        [Display(Name = "Diğer")]
        Diger = 6,
        /// <summary>
        /// The Dilimleme members start at 11, leaving 7 to 10 free, so the slicing group can be
        /// told apart by a value range check.
        /// </summary>
        [Display(Name = "Hazırlık / Setup Süresi")]
        DilimlemeHazirlik = 11,
        [Display(Name = "Bıçak Ayar Süresi")]
        DilimlemeBicakAyar = 12,
        [Display(Name = "Bobin Değişim Süresi")]
        DilimlemeBobinDegisim = 13,
        [Display(Name = "Ek Süre / Kontrol")]
        DilimlemeEkSure = 14,
    }
}
