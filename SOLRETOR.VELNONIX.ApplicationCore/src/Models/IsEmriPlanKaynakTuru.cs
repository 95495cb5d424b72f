/*
 * Four short-backed resource kinds numbered 1 to 4: machine, equipment or mould, team, and
 * operator. The value 0 matches no member.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum IsEmriPlanKaynakTuru : short
    {
        [Display(Name = "Makine")]
        Makine = 1,
        [Display(Name = "Ekipman / Kalıp")]
        Ekipman = 2,
        [Display(Name = "Takım")]
        Takim = 3,
        [Display(Name = "Operatör")]
        Operator = 4
    }
}
