/*
 * Chooses whether quantities are set from stock amounts or from invoice amounts, and whether
 * amounts already in production are taken into account, going by the display names.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum FaturaUretimMiktariSecenegi : int
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "Stok miktarlarına göre ayarla")]                                                                  StokMiktarinaGoreAyarla                                  = 1,
        /// <summary>
        /// The even values 2 and 4 are the variants that also count quantities already in
        /// production.
        /// </summary>
        [Display(Name = "Stok miktarlarına göre ayarla (Üretimdeki miktarları dikkate al)")]                               StokMiktarinaGoreAyarlaUretimdekiMiktarlariDikkateAl     = 2,
        [Display(Name = "Fatura miktarlarına göre ayarla")]                                                                FaturaMiktarinaGoreAyarla                                = 3,
        [Display(Name = "Fatura miktarlarına göre ayarla (Üretimdeki miktarları dikkate al)")]                             FaturaMiktarinaGoreAyarlaUretimdekiMiktarlariDikkateAl  = 4
    }
}
