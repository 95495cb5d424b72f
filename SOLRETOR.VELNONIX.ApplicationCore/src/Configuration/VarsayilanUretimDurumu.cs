/*
 * Default production status: waiting (0), started (1) or completed (2); same labels as the
 * rollback variant but int-backed rather than short.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum VarsayilanUretimDurumu
    {
        [Display(Name = "Beklemede")]
        Beklemede = 0,
        [Display(Name = "Başladı")]
        Basladi,
        [Display(Name = "Tamamlandı")]
        Tamamlandi,
    }
}
