/*
 * Two user work areas with Display names, numbered by position so PlanlamaVeUretim is 0 and
 * Istasyon is 1.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum KullaniciCalismaAlani
    {
        [Display(Name = "Planlama ve Üretim")]
        PlanlamaVeUretim,
        [Display(Name = "İstasyon")]
        Istasyon
    }
}
