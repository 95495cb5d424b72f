/*
 * Device kind starting at 1: measuring device 1, test device or equipment 2, calibration reference
 * device 3; 0 has no member.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum OlcumTestCihazTuru : short
    {
        [Display(Name = "Ölçüm Cihazı")]
        OlcumCihazi = 1,
        [Display(Name = "Test Cihazı / Test Ekipmanı")]
        TestCihazi,
        [Display(Name = "Kalibrasyon / Referans Cihazı")]
        KalibrasyonReferansCihazi
    }
}
