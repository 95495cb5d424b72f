/*
 * Two enums whose Display attributes supply the label text. The module values jump from 3 to 5, so
 * code must not treat them as a dense range.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.KoliPaletRaporu
{
    public enum KoliPaletRaporuModul
    {
        [Display(Name = "Mal Çıkış")]
        MalCikis = 1,

        [Display(Name = "Mal Çıkış Hazırlık")]
        MalCikisHazirlik = 2,

        [Display(Name = "Mal Çıkış Yükleme")]
        MalCikisYukleme = 3,

        [Display(Name = "Paketleme")]
        Paketleme = 5,
    }

    public enum KoliPaletTuru
    {
        [Display(Name = "Koli")]
        Koli = 1,

        [Display(Name = "Palet")]
        Palet = 2,
    }
}
