/*
 * Picks the field that identifies export production: production number, order number or definition
 * field, stored as short values 1 to 3, with 0 unassigned.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    [TypeConverter( typeof( EnumDisplayTypeConverter ) )]
    public enum IhracatUretimTanim : short
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "Üretim No")]           UretimNo = 1,
        [Display(Name = "Sipariş No")]          SiparisNo = 2,
        [Display(Name = "Tanımlama Alanı")]     TanimlamaAlani = 3
    }
}
