/*
 * Decides what a shipment save does when it goes over a quantity: ask (0), stop (1) or ship anyway
 * (2), stored as a short.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum SevkKaydetAsimaSorusu : short
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "Sor")]                 Sor = 0,
        [Display(Name = "Durdur")]              Durdur = 1,
        [Display(Name = "Sevk Et")]             SevkEt = 2
    }
}
