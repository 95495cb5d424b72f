/*
 * Picks which material description field (1, 2 or 3) is the recipe default; with no 0 member,
 * default(T) is not a named value.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum VarsayilanReceteAciklamaAlani : short
    {
        [Display(Name = "Malzeme Açıklaması")]
        Aciklama = 1,
        [Display(Name = "Malzeme Açıklaması 2")]
        Aciklama2 = 2,
        [Display(Name = "Malzeme Açıklaması 3")]
        Aciklama3 = 3,
    }
}
