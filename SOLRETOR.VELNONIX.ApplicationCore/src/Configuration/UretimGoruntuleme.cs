using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    /// <summary>
    /// Üretim Kayıt Görüntülemesi Şekli
    /// </summary>
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum UretimGoruntuleme
    {
        /// <summary>
        /// Basit Görüntüleme
        /// </summary>
        [Display(Name = "Basit Görüntüleme")]
        BasitGoruntuleme,

        /// <summary>
        /// Detaylı Görüntüleme
        /// </summary>
        [Display(Name = "Detaylı Görüntüleme")]
        DetayliGoruntuleme
    }
}
