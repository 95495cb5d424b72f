/*
 * Whether an operator can be assigned to a shift: available (0, the default), on leave, on duty in
 * another shift, or already on duty in this one.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum VardiyaOperatorAtamaDurumu : short
    {
        [Display(Name = "Uygun")]
        Uygun = 0,
        [Display(Name = "İzinli")]
        Izinli = 1,
        [Display(Name = "Başka Vardiyada Görevli")]
        BaskaVardiyadaGorevli = 2,
        [Display(Name = "Bu Vardiyada Görevli")]
        ZatenGorevli = 3
    }
}
