/*
 * Picks the quantity MRP calculation works from: produced (0) or awaiting order (1), matching
 * MamulHesaplamaTuru value for value.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;


namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{

    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum MrpHesaplamaTuru : int
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "Üretilen Miktar")]             UretilenMiktar = 0,
        [Display(Name = "Sipariş Bekleyen Miktar")]     SiparisBekleyenMiktar = 1
    }
}
