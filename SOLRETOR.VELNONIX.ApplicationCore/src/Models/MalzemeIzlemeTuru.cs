/*
 * Material tracking mode as short: 0 means no tracking, then lot number 1, serial number 2 and
 * serial group 3.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum MalzemeIzlemeTuru : short
    {
        [Display(Name = "İzleme Yapılmayacak")]
        IzlemeYapilmayacak = 0,
        [Display(Name = "Lot Numarası")]
        LotNumarasi = 1,
        [Display(Name = "Seri Numarası")]
        SeriNumarasi = 2,
        [Display(Name = "Seri Grup")]
        SeriGrup = 3
    }
}
