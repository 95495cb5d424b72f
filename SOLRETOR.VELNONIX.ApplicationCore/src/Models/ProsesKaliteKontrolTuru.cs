/*
 * Target of a process quality check as short: production 0, equipment 1, machine 2, operation 3.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum ProsesKaliteKontrolTuru : short 
    {
        [Display(Name = "Üretim")]
        Uretim = 0, 
        [Display(Name = "Ekipman")]
        Ekipman = 1,
        [Display(Name = "Makine")]
        Makine = 2,
        [Display(Name = "Operasyon")]
        Operasyon = 3
    }
}
