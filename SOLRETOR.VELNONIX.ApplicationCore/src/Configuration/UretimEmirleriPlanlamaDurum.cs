/*
 * Two-state short option whose labels say production orders may be started, completed, cancelled
 * and stopped (Baslatsin, 0), or none of these (Baslatmasin, 1).
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum UretimEmirleriPlanlamaDurum : short
    {
        [Display(Name = "Başlatılabilir,Tamamlayabilir,İptal Edilebilir ve Durdurulabilir")]
        Baslatsin,
        [Display(Name = "Başlatılamaz,Tamamlayamaz,İptal Edilemez ve Durdurulamaz")]
        Baslatmasin,
    }
}
