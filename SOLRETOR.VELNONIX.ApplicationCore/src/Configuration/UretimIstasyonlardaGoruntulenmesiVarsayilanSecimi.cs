/*
 * Default choice for showing a production at stations: not shown (0) or shown at once (1); with 0
 * named Goruntulenmesin, default(T) means not shown.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel;    
    using System.ComponentModel.DataAnnotations;

    [TypeConverter(typeof(EnumDisplayTypeConverter))]    
    public enum UretimIstasyonlardaGoruntulenmesiVarsayilanSecimi
    {
        [Display(Name = "Görüntülenmesin")]
        Goruntulenmesin = 0,
        [Display(Name = "Hemen Görüntülensin")]
        HemenGoruntulensin,


    }

}
