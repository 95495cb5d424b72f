/*
 * Short-backed three-step status with values 0, 1 and 2, each carrying a Turkish Display label.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.Logo.Filters
{
    public enum StokKarsilamaDurumu : short
    {
        [Display(Name = "Karşılamıyor")]
        Karsilamiyor = 0,

        [Display(Name = "Kısmi Karşılıyor")]
        KismiKarsiliyor = 1,

        [Display(Name = "Tam Karşılıyor")]
        TamKarsiliyor = 2
    }
}
