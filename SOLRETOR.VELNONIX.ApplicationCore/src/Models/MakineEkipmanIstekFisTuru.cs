/*
 * Three request slip kinds as short values 0, 1 and 2 by position, each with a Display name.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum MakineEkipmanIstekFisTuru : short
    {
        [Display(Name = "Üretim")]
        Uretim,
        [Display(Name = "Satın Alma")]
        SatinAlma,
        [Display(Name = "Amber Trasferi")]
        AmberTrasferi
    }
}
