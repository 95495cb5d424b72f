/*
 * Chooses the currency costs are expressed in: the production currency (0) or the currency of the
 * entry cost (1).
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum MaliyetDovizi : int
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "Üretim Dövizi")]        UretimDovizi = 0,
        [Display(Name = "Giriş Maliyeti Dövizi")] GirisMaliyetiDovizi = 1
    }
}
