/*
 * Chooses how MRP subtracts stock from the required quantity; each Display attribute carries its
 * formula in Description.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum MrpStokDusmeTuru
    {
        /// <summary>
        /// Yok, value 0, keeps the full production quantity and subtracts no stock.
        /// </summary>
        [Display(Name = "Üretim Miktarı", Description = "Üretim Toplam Miktarı")]
        Yok,
        /// <summary>
        /// SatirAmbari subtracts the line warehouse's available stock and the production
        /// reservation; MrpAmbarlari also subtracts the selected MRP warehouses.
        /// </summary>
        [Display(Name = "İhtiyaç Miktarı 1", Description = "Üretim Toplam - İlgili Ambar Kullanılabilir Miktarı(İlgili Ambar-Toplam Rezerve) - Üretimdeki Rezerve Miktarı")]
        SatirAmbari,
        [Display(Name = "İhtiyaç Miktarı 2", Description = "Üretim Toplam - Seçili MRP Ambarları - İlgili Ambar Kullanılabilir Miktarı(İlgili Ambar-Toplam Rezerve) - Üretimdeki Rezerve Miktarı")]
        MrpAmbarlari
    }
}
