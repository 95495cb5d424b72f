/*
 * Selects the date for an ERP shipment slip; the values jump from 0 to 5, so 1 through 4 match no
 * member here.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum ERPSevkFisiTarihi : int
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "Günün Tarihi")]       GununTarihi = 0,
        [Display(Name = "Sevk Fişi Tarihi")]   SevkFisiTarihi = 5
    }
}
