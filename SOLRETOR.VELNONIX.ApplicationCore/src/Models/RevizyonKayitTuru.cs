/*
 * Record types that revision tracking covers, numbered from 1, so the default 0 matches no member.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum RevizyonKayitTuru : short
    {
        [Display(Name = "Reçete")]
        Recete = 1,
        [Display(Name = "Üretim Emri")]
        Uretim = 2,
        [Display(Name = "İş Emri")]
        IsEmri = 3,
        /// <summary>
        /// Only members 4–6 carry ZorunluRevizyonTakibi, so code that reads that attribute can tell
        /// them apart from 1–3.
        /// </summary>
        [ZorunluRevizyonTakibi]
        [Display(Name = "Üretim Emri Planı")]
        UretimPlani = 4,
        [ZorunluRevizyonTakibi]
        [Display(Name = "İş Emri Planı")]
        IsEmriPlani = 5,
        [ZorunluRevizyonTakibi]
        [Display(Name = "Revizyon Takip Ayarları")]
        RevizyonTakipAyari = 6
    }
}
