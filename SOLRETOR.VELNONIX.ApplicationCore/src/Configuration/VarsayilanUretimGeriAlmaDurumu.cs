/*
 * Default status used for production rollback: waiting (0), started (1) or completed (2),
 * short-backed and mirroring VarsayilanUretimDurumu member for member.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum VarsayilanUretimGeriAlmaDurumu : short
    {
        [Display(Name = "Beklemede")]
        Beklemede = 0,
        [Display(Name = "Başladı")]
        Basladi,
        [Display(Name = "Tamamlandı")]
        Tamamlandi,
    }
}
