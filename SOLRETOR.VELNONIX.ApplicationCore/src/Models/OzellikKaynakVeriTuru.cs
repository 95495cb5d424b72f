/*
 * Source data kind: Yok is 0 and the default, TanimliAlan (defined field) is 1.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum OzellikKaynakVeriTuru : short
    {
        [Display(Name = "")]
        Yok = 0,
        [Display(Name = "Tanımlı Alan")]
        TanimliAlan = 1
    }
}
