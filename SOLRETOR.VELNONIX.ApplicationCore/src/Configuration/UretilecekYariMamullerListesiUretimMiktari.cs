/*
 * Selects which quantity fills the production amount of the semi-finished list: consumption (0) or
 * requirement (1); int-backed, unlike its short-backed neighbours.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum UretilecekYariMamullerListesiUretimMiktari
    {
        [Display(Name = "Sarf Miktarı")]
        SarfMiktari = 0,
        [Display(Name = "İhtiyaç Miktarı")]
        IhtiyacMiktari = 1,
    }
}
