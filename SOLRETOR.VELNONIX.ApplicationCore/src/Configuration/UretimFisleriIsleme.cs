/*
 * Two-choice enumeration with Display labels; it declares no underlying type, so it is an int, and
 * 0 (IsEmrindenGuncellenenlerIslensin) is its default.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum UretimFisleriIsleme
    {
        [Display(Name = "İş Emrinden Güncellenen Veriler İşlensin")]
        IsEmrindenGuncellenenlerIslensin = 0,
        [Display(Name = "Üretim Emri Beklenen Miktarlar ile İşlensin")]
        UretimBeklenenMiktarlarIslensin = 1
    }
}
