/*
 * Two short-backed kinds: 0 for partner processing and 1 for partner closing.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum IsEmriPartnerIslemTuru : short
    {
        [Display(Name = "Partner Islem")]
        PartnerIslem = 0,
        [Display(Name = "Partner Kapatma")]
        PartnerKapatma = 1
    }
}
