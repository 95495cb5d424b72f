/*
 * Sets which productions a station shows: all, those being planned or those already planned; the
 * implicit int values are 0, 1 and 2.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{

    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum IstasyonUretimGoruntulemeKapsami : int
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "Tümü")]            Tumu,
        [Display(Name = "Planlanıyor")]     Planlaniyor,
        [Display(Name = "Planlandı")]       Planlandi
    }
}
