/*
 * Sales order states (proposal, not shippable, shippable) stored as int 1, 2 and 4; no [Flags]
 * attribute is declared, and 0 and 3 have no member.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum LogoSatisSipDurumBilgi : int
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "Öneri")]               Oneri = 1,
        [Display(Name = "Sevkedilemez")]        Sevkedilemez = 2,
        [Display(Name = "Sevkedilebilir")]      Sevkedilebilir = 4
    }
}
