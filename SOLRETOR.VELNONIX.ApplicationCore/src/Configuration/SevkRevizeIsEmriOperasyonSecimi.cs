/*
 * For shipment against a revised work order, picks the previous operation (0) or the related
 * operation (1), as implicit short values.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{

    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum SevkRevizeIsEmriOperasyonSecimi : short
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "Bir Önceki Operasyon")] BirOncekiOperasyon,   // onceki
        [Display(Name = "İlgili Operasyon")] IlgiliOperasyon          // ilgili
    }
}
