/*
 * Yes/no option on whether weighing records are required for shipment, stored as a short with Evet
 * 0 and Hayir 1.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{

    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum TartiKayitleriSevkZorunluk : short
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "Evet")] Evet,
        [Display(Name = "Hayır")] Hayir,
    }
}
