/*
 * Holds search input for serial/lot tracking: a nested UretimFiltre for the production side, plus
 * seri-lot code, material code and description text, all given non-null defaults by the
 * constructor.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class UretimSeriLotTakipFiltre
    {
        public UretimFiltre UretimFiltre { get; set; }

        public string SeriLotKodu { get; set; }

        public string MalzemeKodu { get; set; }

        public string MalzemeAciklamasi { get; set; }

        public UretimSeriLotTakipFiltre()
        {
            UretimFiltre = new UretimFiltre();
            SeriLotKodu = string.Empty;
            MalzemeKodu = string.Empty;
            MalzemeAciklamasi = string.Empty;
        }
    }
}
