/*
 * Extra time is either a fixed amount (Sabit, 1) or counted per unit (BirimBasina, 2); there is no
 * 0 member.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel.DataAnnotations;

    public enum EkSureHesaplamaTuru : short
    {
        [Display(Name = "Sabit")]
        Sabit = 1,
        [Display(Name = "Birim Başına")]
        BirimBasina = 2,
    }
}
