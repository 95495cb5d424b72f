using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{

    /// <summary>
    /// Values 0 to 3; 2 is the combination of 0 and 1 as its own value, not as flags.
    /// </summary>
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum MasrafIslemeSekli : int
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "Satırlara Dağıtılsın")]                        SatirlaraDagitilsin = 0, // SaatirlaraDagitilsin
        [Display(Name = "Muhasebe Mahsup Fişine İşlensin")]             MuhasebeMahsupFisineIslensin = 1, // Muhasebe Mahsup Fişine İşlensin
        [Display(Name = "Satırlara Dağıtılsın ve Muhasebe Mahsup Fişine İşlensin")] SatirlaraDagitilsinVeMahsupFisineIslensin = 2, // Satırlara Dağıtılsın ve Muhasebe Mahsup Fişine İşlensin (SaatirlaraDagitilsınVeMuhasebeMahsupFisineIslensin)
        [Display(Name = "Masraflar İşlenmesin")]                        MasraflarIslenmesin = 3  // Masraflar Işlenmesin
    }
}
