/*
 * Device status as short by position: in use 0 and the default, calibration 1, faulty 2, out of
 * use 3.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum OlcumTestCihazDurumu : short
    {
        [Display(Name = "Kullanımda")]
        Kullanimda,
        [Display(Name = "Kalibrasyonda")]
        Kalibrasyonda,
        [Display(Name = "Arızalı")]
        Arizali,
        [Display(Name = "Kullanım Dışı")]
        KullanimDisi
    }
}
