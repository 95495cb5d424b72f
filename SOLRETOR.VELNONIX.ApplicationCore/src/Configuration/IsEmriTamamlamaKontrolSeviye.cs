/*
 * Sets the point at which work order completion is checked: not at all, at production entry, at
 * shipment or at the ERP slip, stored as short values 0 to 3.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{

    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum IsEmriTamamlamaKontrolSeviye : short
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "Kontrol Edilmeyecek")]     KontrolEdilmeyecek = 0,
        [Display(Name = "Üretimden Giriş")]         UretimdenGiris = 1,
        [Display(Name = "Sevk")]                    Sevk = 2,
        [Display(Name = "Erp Fişi")]                ErpFisi = 3
    }
}
