/*
 * Cost distribution slip state: Beklemede is 0 and the default, DagitimYapildi is 1.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum MaliyetDagitimFisiDurum : short
    {
        [Display(Name = "Beklemede")]
        Beklemede,
        [Display(Name = "Dağıtım Yapıldı")]
        DagitimYapildi
    }
}
