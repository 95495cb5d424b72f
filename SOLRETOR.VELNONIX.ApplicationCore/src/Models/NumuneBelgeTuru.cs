/*
 * Sample document types as short starting at 1, so TeknikResim is 2 and Diger is 6; the default 0
 * matches no member.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum NumuneBelgeTuru : short
    {
        [Display(Name = "Teknik Doküman")]
        TeknikDokuman = 1,
        [Display(Name = "Teknik Resim")]
        TeknikResim,
        [Display(Name = "Numune Fotoğrafı")]
        NumuneFotografi,
        [Display(Name = "Müşteri Onay Belgesi")]
        MusteriOnayBelgesi,
        [Display(Name = "Kontrol Belgesi")]
        KontrolBelgesi,
        [Display(Name = "Diğer")]
        Diger
    }
}
