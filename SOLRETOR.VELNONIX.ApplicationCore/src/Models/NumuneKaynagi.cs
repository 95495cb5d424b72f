/*
 * Sample origin as short from 1: in-house 1, customer 2, supplier 3, other 4; 0 has no member.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum NumuneKaynagi : short
    {
        [Display(Name = "Firma İçi")]
        FirmaIci = 1,
        [Display(Name = "Müşteri")]
        Musteri,
        [Display(Name = "Tedarikçi")]
        Tedarikci,
        [Display(Name = "Diğer")]
        Diger
    }
}
